using System;
using System.Text;

using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// Data item for a contact kind: a label plus an optional person id.
    /// </summary>
    public class DiKontaktart : DiId
    {
        [DbProperty]
        public string Bezeichnung
        {
            get;
            set;
        }

        [DbProperty]
        public Nullable<int> Personid
        {
            get;
            set;
        }
    }


    /// <summary>
    /// Entity Klasse EKontaktart
    /// Entitäts-Klassen stellen das Konzept der DTO (Data Transfer Object) dar.
    /// </summary>
    public class EKontaktart : RecordId
    {

        /// <summary>
        /// Eigenschaft zum Zugriff auf das hinterlegte DiBase Objekt (DItem Eigenschaft)
        /// </summary>
        private DiKontaktart ditem;
        public DiKontaktart Ditem
        {
            get { return ditem ?? (ditem = (DiKontaktart)CreateDataItem()); }
        }

        /// <summary>
        /// Erzeugt die Datenkapsel
        /// </summary>
        protected override DiBase CreateDataItem()
        {
            return new DiKontaktart();
        }

        public override T GetData<T>()
        {
            return Ditem as T;
        }

        /// <summary>
        /// Getter um ID aus Datenkapsel zu ermitteln
        /// Muss überschrieben werden.
        /// </summary>
        /// <returns>the Id - Eigenschaft aus Datenkapsel</returns>
        protected override int? IdGetter()
        {
            return Ditem.Id;
        }

        /// <summary>
        /// Setter um ID in Datenkapsel zu setzen
        /// Muss überschrieben werden.
        /// </summary>
        /// <param name="value">die identifizierende ID der Datenkapsel</param>
        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public EKontaktart()
        {
            // Sets the label to null explicitly; Personid is left at its default null.
            Ditem.Bezeichnung = null;
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public string Bezeichnung
        {
            get { return Ditem.Bezeichnung; }
            // Goes through SetPropValue so the base class records the change under the name
            // "Bezeichnung".
            set { Ditem.Bezeichnung = this.SetPropValue("Bezeichnung", Ditem.Bezeichnung, value); }
        }

        /// <summary>
        /// Eigenschaften (Properties) der Datenkapsel.
        /// </summary>
        public Nullable<int> Personid
        {
            get { return Ditem.Personid; }
            set { Ditem.Personid = this.SetPropValue("Personid", Ditem.Personid, value); }
        }


        #region LoadProperty (Laden der Eigenschaften aus dem Reader)
        // Die Basisroutine gibt beim Fehlschlagen false zurück -> dadurch wird LoadDataIDataReader mit der Fehlermeldung "Undefinierte Eigenschaft .." abgebrochen
        public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
        {
            // Only the two own columns are handled here; Id and unknown names go to the base
            // class, where an unknown name returns false and ends the load.
            switch (CheckPrefix(propName))
            {
                case "BEZEICHNUNG": Ditem.Bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index); return true;
                // A null column becomes a null Personid rather than zero, so "no person" stays
                // distinct from id 0.
                case "PERSONID": Ditem.Personid = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index); return true;
                default:
                    return base.LoadProperty(reader, propName, index); // Prüft die Id-Eigenschaft des Datensatzes
            }

        }
        #endregion LoadProperty


    }
}
