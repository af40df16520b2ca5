using System;
using System.Collections.Generic;
using System.IO;
using MeldaVex.DBLoader;
using PDF.Parser.Interfaces;
using WNClassLibrary;
using static WNClassLibrary.UnitTypeDefs;

namespace PDF.Engine
{
    /// <summary>
    /// Picks the parser module of a template by its kind (a .frm is a form, anything else a PDF)
    /// and hands out the numbers of new filled documents (generator GEN_BEFUND).
    /// </summary>
    public class FormularSelector : DbConnectionBase, IParserModulSelector, IDataModul
    {
        public FormularSelector(DbController ctrl) : base(ctrl) { }

        /// <summary>The module of the last chosen template.</summary>
        public DataModulParser DataParser { get; private set; }

        public IParserModul GetParserModul(FileInfo fileInfo)
        {
            return GetParserModul(fileInfo.Extension.Equals(".frm", StringComparison.OrdinalIgnoreCase) ? Doctype.Form : Doctype.Pdf);
        }

        public IParserModul GetParserModul(Doctype doctype)
        {
            DataParser = Ctrl.DataProvider.GetDataModul(doctype == Doctype.Form ? "DataModulFormular" : "DataModulPdf") as DataModulParser;
            return DataParser as IParserModul;
        }

        /// <summary>The /PARAMS of the template; none without a template.</summary>
        public List<string> GetMasterParams(FileInfo fi)
        {
            if (fi == null) return null;
            GetParserModul(fi);
            return DataParser?.GetMasterParams(fi);
        }

        public int GetNewFileName()
        {
            using (var conn = DbConn.OpenDataConnection())
            using (var trans = conn.GetDataTransaction(false))
            {
                return GetGenerator(trans, "GEN_BEFUND");
            }
        }
    }
}
