/*
 * Declares what a person record exposes on top of IRecAnschrift, and what an object holding one
 * must offer. Suchname, StrAdresse, Mobile and Telefon have getters only, so implementers decide
 * how those are produced, while the other members can also be assigned. IRecPersonHolder groups an
 * EPerson, an EAdresse and an EOrt, and can copy from an arbitrary object.
 */
using WNClassLibrary;
using MeldaVex.DBConnection;
using System;

namespace ValreVio
{
    public interface IRecPerson : IRecAnschrift
    {
		Nullable<int> OrtId 
        {
            get;
            set;
        }

		string Suchname 
        {
            get;
        }

		string	StrAdresse 
        {
            get;
        }

		string	Vorwahl 
        {
            get;
            set;
        }

		string	Mobile 
        {
            get;
        }

		string	Telefon 
        {
            get;
        }

		Nullable<int> Adresse 
        {
            get;
            set;
        }

		string	Tel1 
        {
            get;
            set;
        }

		string	Tel2 
        {
            get;
            set;
        }

		string	Fax 
        {
            get;
            set;
        }

		string	Www 
        {
            get;
            set;
        }

		string	Kennwort 
        {
            get;
            set;
        }

		string	Tel3 
        {
            get;
            set;
        }

		Nullable<Int16> Smsindex 
        {
            get;
            set;
        }

		string Email 
        {
            get;
            set;
        }

		string Email2 
        {
            get;
            set;
        }

		Nullable<Int16> Emailpermission 
        {
            get;
            set;
        }

		Nullable<int> Id 
        {
            get;
            set;
        }

        bool Sms1
        {
            get;
            set;
        }

        bool Sms2
        {
            get;
            set;
        }

        bool Sms3
        {
            get;
            set;
        }

        bool SmsEmail
        {
            get;
            set;
        }

        /// <summary>
        /// Takes another IRecPerson as the source, so any implementation of this interface can
        /// serve as input.
        /// </summary>
        void CopyPerson(IRecPerson record);
    }

    public interface IRecPersonHolder : IRecId, IRecBase
    {
        void CopyFrom(object source);

        EPerson SPerson { get; set; }

        EAdresse SAdresse { get; set; }

        EOrt SOrt { get; set; }

        /// <summary>
        /// The parameter is Nullable&lt;int&gt;, so a missing id can be passed as null.
        /// </summary>
        void SetPersonId(Nullable<int> id);
    }
}
