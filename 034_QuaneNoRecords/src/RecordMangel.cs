/*
 * Extends EMangel with Titel, Gruppe, Frist and a cached Zuordnung, and reads their columns in its
 * LoadProperty override before falling back to the base. Behoben and SwitchStatus both change
 * Status and Behebungsdatum together. Behoben keeps the status it replaced in oldStatus, so
 * unsetting it can put that status back.
 */
using System;
using System.Text;
using ValreVio;
using MeldaVex.DBConnection;
using WNClassLibrary;
using System.Data;

namespace QuaneNo.Records
{
    public class RecordMangel : EMangel
    {
        short? gruppe;
        string titel;
        string zuordnung;
        /// <summary>
        /// -1 marks that no status has been saved yet; Behoben stores the current Status here once
        /// and never resets it to -1.
        /// </summary>
        short? oldStatus = -1;

        public RecordMangel():base()
        {
            this.Frist = 0;
        }

        public string Titel
        {
            get {
                return titel;
            }
            set
            {
                if (!MhFunctions.IsEqual(titel, value))
                    if (Changed("Titel", value))
                    {
                        titel = value;
                    }
            }
        }
        public short? Gruppe
        {
            get
            {
                return gruppe;
            }
            set
            {
                if (!MhFunctions.IsEqual(gruppe, value))
                    if (Changed("Gruppe", value))
                    {
                        gruppe = value;
                    }
            }
        }
        /// <summary>
        /// Auto-property, so unlike Titel and Gruppe its setter does not call Changed.
        /// </summary>
        public short? Frist { get; set; }
        public bool Behoben
        {
            get { return this.Behebungsdatum != null; }
            set
            {
                // Example: with Status 2, setting true stores 2 in oldStatus and sets Status 6,
                // and setting false clears Behebungsdatum and restores 2. A later true with Status
                // 3 keeps oldStatus at 2.
                if(value)
                {
                    if (oldStatus == -1)
                        oldStatus = this.Status;

                    this.Behebungsdatum = DateTime.Now;
                    this.Status = 6;
                } else
                {
                    this.Behebungsdatum = null;
                    if (oldStatus != -1)
                        this.Status = oldStatus;
                }
            }
        }
        public string Zuordnung
        {
            get
            {
                // Fetched once; a missing external object is cached as "" so later reads do not
                // ask again, and the value is never refreshed.
                if(zuordnung == null)
                {
                    object zo = this.GetExternalObject("Zuordnung");
                    if (zo == null)
                        return zuordnung = "";

                    zuordnung = zo.ToString();
                }

                return zuordnung;
            }
        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch(propName)
            {
                case "TITEL":
                    // Fields are assigned directly without Changed; a null title becomes "" while
                    // a null Gruppe or Frist stays null.
                    titel = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    return true;
                case "GRUPPE":
                    gruppe = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    return true;
                case "FRIST":
                    Frist = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
        public override string GetChangeInfo()
        {
            return base.GetChangeInfo() + " " + this.Titel;
        }
        public void SwitchStatus()
        {
            // Cycles Status from 0 to 7 and back to 0; only the step into 6 sets Behebungsdatum,
            // and every other step clears it. A null Status stays null, and oldStatus is not
            // touched.
            this.Status = (this.Status == 7) ? (short?)0 : (short?)(this.Status + 1);
            if (this.Status == 6)
                this.Behebungsdatum = DateTime.Now;
            else
                this.Behebungsdatum = null;
        }
    }
}
