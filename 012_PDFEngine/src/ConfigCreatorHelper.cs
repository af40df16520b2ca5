/*
 * Scans a template directory and returns the file names of FRM and PDF templates whose form fields
 * include a given field name. It can be limited to templates that list a given XML config file in
 * their /CONFIGFILES property.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using PDF.Parser.Parser;
using PDF.Engine;
using PDF.Parser.Configs;
using PDFRecords;


namespace PDF.Engine
{
    public static class ConfigCreatorHelper
    {
        public static List<string> GetUsedBy(string vorlagenDirectory, string xml, string fieldname)
        {
            List<string> ret = new List<string>();
            foreach (var file in Directory.EnumerateFiles(vorlagenDirectory).Where((file) => { return file.ToLower().EndsWith("frm") || file.ToLower().EndsWith("pdf"); }).ToList())
            {
                // A template that fails to load or parse is skipped silently, so the scan does not
                // stop.
                try
                {
                    BaseDoc doc;

                    // Every file not ending in .pdf is opened as an FrmDoc.
                    if (!file.ToLower().EndsWith(".pdf")) { doc = new FrmDoc(new FileInfo(file), vorlagenDirectory, false); }
                    else { doc = new PdfDoc(new FileInfo(file), vorlagenDirectory); }

                    var fileList = doc.GetSplittedStringProperty("/CONFIGFILES");
                    // An empty xml turns this filter off.
                    if (!string.IsNullOrEmpty(xml) && !fileList.Contains(xml)) { continue; }
                    // Field names are compared ignoring case; a null field list counts as no
                    // match.
                    if (doc.GetFieldNames()?.FirstOrDefault((x) => fieldname.Equals(x, StringComparison.CurrentCultureIgnoreCase)) != null) { ret.Add(Path.GetFileName(file)); }
                }
                catch (Exception)
                {

                }
            }
            return ret;
        }
    }
}
