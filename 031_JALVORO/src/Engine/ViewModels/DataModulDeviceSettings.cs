/*
 * Loads one device's Settings.xml from CONF/<device>, corrects invalid or unset values, and keeps
 * a copy as the baseline for later changes. SaveSettings writes the XML back and then writes an
 * .acc command file in LOG listing each permission setting that differs from that baseline.
 * TransferAllSettings zips the device's settings file into LOG instead. The baseline is taken only
 * at load, so repeated saves on one instance report changes relative to the loaded state.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using WNClassLibrary;
using MeldaVex.DBLoader;
using QuaneNo.Records;
using QuaneNo;
using ValreVio;
using MeldaVex.FtpService;

namespace JALVORO.Engine.ViewModels
{
    using WNInterfaces;

    public class DataModulDeviceSettings : DataModulBase
    {
        /// <summary>
        /// Null when Settings.xml was missing at construction.
        /// </summary>
        private RecordSettings settings;

        public RecordSettings Settings => settings;

        /// <summary>
        /// Taken after CheckSettings, so defaults applied there are not reported as changes.
        /// </summary>
        private IRecordSettings oldSettings;
        private string deviceName;


        public DataModulDeviceSettings(DbController cont, string devName) : base(cont)
        {
            deviceName = devName;
            // deviceName is assigned first because LoadSettings builds its path from it.
            LoadSettings();
        }

        /// <summary>
        /// When Settings.xml is missing, settings and oldSettings stay null, and SaveSettings later
        /// fails and passes the exception on to its caller.
        /// </summary>
        private void LoadSettings()
        {
            var fiPri =
                new FileInfo(Path.Combine(
                    Path.Combine(Path.Combine(Controller.DevInfo.Config.DataPath, "CONF"), deviceName),
                    "Settings.xml"));
            if (File.Exists(fiPri.FullName))
            {
                using (StreamReader sr = new StreamReader(fiPri.FullName))
                {
                    var ser = new XmlSerializer(typeof(RecordSettings));
                    settings = (RecordSettings) ser.Deserialize(sr);
                }
                CheckSettings(settings);
                // Copying after CheckSettings makes the corrected values the baseline.
                oldSettings = settings.Copy();
            }
        }

        private void CheckSettings(RecordSettings recordSettings)
        {
            if (recordSettings == null)
                return;

            // Until the flag is set, all four permissions are granted. SaveSettings sets the flag,
            // so later loads keep the stored values.
            if (!recordSettings.BerechtigungenExternGesetzt)
            {
                recordSettings.ShowPreise = true;
                recordSettings.EditPreise = true;
                recordSettings.EditAdresse = true;
                recordSettings.EditLeistung = true;
            }

            // Valid range is 1 to 100; for example, 0 or 150 becomes 80.
            if (recordSettings.BildQualitaet <= 0 || recordSettings.BildQualitaet > 100)
                recordSettings.BildQualitaet = 80;
        }

        public void SaveSettings()
        {
            try
            {
                // Set before serializing so the written file records that permissions are now
                // explicit.
                settings.BerechtigungenExternGesetzt = true;
                var ser = new XmlSerializer(Settings.GetType());
                // Any exception, including a missing device folder, is passed on to the caller.
                using (StreamWriter sw = new StreamWriter(
                    Path.Combine(Path.Combine(Path.Combine(Controller.DevInfo.Config.DataPath, "CONF"), deviceName),
                        "Settings.xml")))
                {
                    ser.Serialize(sw, Settings);
                }

                // Runs only after the XML was written; if writing throws, no command file is
                // produced.
                TransferPermissionSettings();
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void TransferPermissionSettings()
        {
            // Fixed name per device, overwritten on each save since append is false.
            string logfile = "0_" + deviceName + "_SetSettings.acc";

            using (StreamWriter sw = new StreamWriter(Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), logfile), false,
                System.Text.Encoding.ASCII))
            {
                // Only differing values produce a line. For example, BildQualitaet changing from
                // 80 to 60 writes "ChangeSetting:BildQualitaet=(int)60", and booleans are written
                // as True or False.
                if (oldSettings.ShowPreise != settings.ShowPreise)
                    sw.WriteLine("ChangeSetting:ShowPreise=" + settings.ShowPreise);
                if (oldSettings.EditPreise != settings.EditPreise)
                    sw.WriteLine("ChangeSetting:EditPreise=" + settings.EditPreise);
                if (oldSettings.BildQualitaet != settings.BildQualitaet)
                    sw.WriteLine("ChangeSetting:BildQualitaet=(int)" + settings.BildQualitaet);
                if (oldSettings.EditAdresse != settings.EditAdresse)
                    sw.WriteLine("ChangeSetting:EditAdresse=" + settings.EditAdresse);
                if (oldSettings.EditLeistung != settings.EditLeistung)
                    sw.WriteLine("ChangeSetting:EditLeistung=" + settings.EditLeistung);
                if (oldSettings.FilterNrTarife != settings.FilterNrTarife)
                    sw.WriteLine("ChangeSetting:FilterNrTarife=" + settings.FilterNrTarife);
                if (oldSettings.NurLieferscheine != settings.NurLieferscheine)
                    sw.WriteLine("ChangeSetting:NurLieferscheine=" + settings.NurLieferscheine);
                if (oldSettings.Barinkasso != settings.Barinkasso)
                    sw.WriteLine("ChangeSetting:Barinkasso=" + settings.Barinkasso);
                if (oldSettings.HidePlanleistung != settings.HidePlanleistung)
                    sw.WriteLine("ChangeSetting:HidePlanleistung=" + settings.HidePlanleistung);

                // Written on every save, even when no other setting changed.
                sw.WriteLine("ChangeSetting:BerechtigungenExternGesetzt=True");
            }
        }

        public void TransferAllSettings()
        {
            var dir = new DirectoryInfo(Path.Combine(Path.Combine(Controller.DevInfo.Config.DataPath, "CONF"), deviceName));
            // An exact file name yields zero or one match, and no zip is created when the file is
            // absent.
            var fi = dir.GetFiles("Settings.xml");
            if (fi.Any())
            {
                ZipService.ZipToFile(fi,
                    Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"),
                        DataExchange.CreateLogfileName(DevInfo.IsServer, deviceName) + "_CONF.zip"), false, "");
            }
        }
    }
}
