/*
 * Extends the invoice view with lazily loaded details: the object billings, the balance, and the
 * bank account. It also keeps an in-memory list of extra file attachments. The customer and SEPA
 * mandate are captured when the framework registers them as sub-records. The balance and bank
 * account each run one query through detail tables keyed by this invoice's values, and their
 * results are cached in fields. The object billings load their own service lines in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValreVio;
using MeldaVex.DBConnection;
using System.IO;
using WNClassLibrary;
using QuaneNo.Records.Rechnung.Interfaces;

namespace QuaneNo.Records.Rechnung.EntityEnhanced
{
    public class RecordRechnung : EVwRechnung, IRechnung
    {
        private EVwBankkonto bankkonto;
        private int? loadedBank;
        private RecordList<RecordObjektabrechnung> objektabrechnung;
        private double? rechsaldo;
        private ESepamandat sepamandat;
        private ERKunde xKunde;
        private List<FileInfo> additionalAttachments;

        public ESepamandat Sepamandat
        {
            get { return sepamandat; }
        }

        public ERKunde XKunde
        {
            get { return xKunde; }
        }

        public RecordList<RecordObjektabrechnung> Objektabrechnung
        {
            get { return objektabrechnung ?? (objektabrechnung = LoadObjektabrechnung()); }
        }

        public double RechSaldo
        {
            get
            {
                // Loaded on first read and cached. Any later read returns the stored value without
                // querying again.
                if (rechsaldo == null)
                    return LoadSaldo();

                return rechsaldo.GetValueOrDefault();
            }
        }

        public string Kundendaten
        {
            // Example: Jahr 5, Firma 3 and Rechnr 42 give "0005" + "03" + "000042" =
            // "000503000042".
            get { return $"{Jahr:0000}" + $"{Firma:00}" + $"{Rechnr:000000}"; }
        }

        public EVwBankkonto Bankkonto
        {
            // Once an account is cached it is returned directly, without calling LoadBankkonto.
            get { return bankkonto ?? LoadBankkonto(); }
        }

        protected override void RegisterSubRecord(string name, IRecBase subRec)
        {
            base.RegisterSubRecord(name, subRec);

            if (subRec is ERKunde && name.Equals("KUNDE"))
            {
                xKunde = (ERKunde)subRec;
            }

            if (subRec is ESepamandat && name.Equals("SEPAMANDAT"))
            {
                sepamandat = (ESepamandat)subRec;
            }
        }

        private RecordList<RecordObjektabrechnung> LoadObjektabrechnung()
        {
            // A new invoice has no stored object billings, so an empty list is returned and
            // cached.
            if (UpdateState == UpdateStates.Insert)
                return new RecordList<RecordObjektabrechnung>();

            TableDescription td = Table.GetDetailTable("OBJEKTABRECHNUNG");
            RecordList<RecordObjektabrechnung> recordList = new RecordList<RecordObjektabrechnung>(RecordList.DbConn, td);
            // Lets this invoice's list run its before-load handling for the detail list too.
            recordList.OnBeforeLoad += (sender, args) => { RecordList?.DoBeforeLoad(args.RecList, args.Transaction); };

            if (td == null)
                return recordList;

            td.GetParameterByName("@Id").Value = Id;
            td.GetParameterByName("@Jahr").Value = Jahr;

            recordList.Load();

            foreach (RecordObjektabrechnung rec in recordList)
            {
                rec.OwnerRecord = this;
            }

            return recordList;
        }

        /// <summary>
        /// Runs the "GETSALDO" scalar query for this invoice's Id and Datum. A null result or a
        /// value that cannot be converted to double is stored as 0, so the balance is never left
        /// unset after a call.
        /// </summary>
        private double LoadSaldo()
        {
            TableDescription td = Table.GetDetailTable("GETSALDO");
            td.GetParameterByName("@Id").Value = Id;
            td.GetParameterByName("@Datum").Value = Datum;

            
            object ret = RecordList.DbConn.ExecuteScalar(td);

            if (ret == null)
            {
                rechsaldo = 0;
            }
            else
            {
                try
                {
                    rechsaldo = Convert.ToDouble(ret);
                }
                catch
                {
                    rechsaldo = 0;
                }
            }
            return rechsaldo.Value;
        }

        private EVwBankkonto LoadBankkonto()
        {
            // The query runs only when Bank differs from the last bank id looked up. loadedBank is
            // set even when no row is found, so repeated calls for the same bank do not query
            // again.
            if (Bank != loadedBank)
            {
                // A null Bank leaves any previously loaded account in place.
                if (Bank != null)
                {
                    loadedBank = Bank;
                    TableDescription td = Table.GetDetailTable("GETBANKKONTO");
                    RecordList<EVwBankkonto> bankRecordList = new RecordList<EVwBankkonto>(RecordList.DbConn, td);
                    td.GetParameterByName("@Id").Value = Bank;
                    bankRecordList.Load();

                    if (bankRecordList.Any())
                    {
                        bankkonto = bankRecordList[0];
                    }
                }
            }

            return bankkonto;
        }

        public List<FileInfo> AdditionalAttachments { get => additionalAttachments; }

        /// <summary>
        /// The list is created on the first add, so AdditionalAttachments is null until an
        /// attachment has been added.
        /// </summary>
        public void AddAttachment(FileInfo fileInfo)
        {
            if (additionalAttachments == null)
                additionalAttachments = new List<FileInfo>();

            additionalAttachments.Add(fileInfo);
        }

        public void DeleteAttachment(string fileName)
        {
            if (additionalAttachments == null)
                return;

            // Matches FileInfo.Name, the file name without its directory, exactly and
            // case-sensitively. Only the first match is removed.
            FileInfo fileInfo = additionalAttachments.FirstOrDefault(p => p.Name.Equals(fileName));

            if (fileInfo != null)
                additionalAttachments.Remove(fileInfo);
        }
    }
}
