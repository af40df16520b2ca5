// Place-holders of the FRM modules of the PDF engine (part 012, PDF.Engine), compiled while
// 012_PDFEngine/src/DataModulFormular.cs and DataModulFormularCreator.cs are still out of the
// build; they let the remote service's data providers compile and hand out nothing.
using MeldaVex.DBLoader;

namespace PDF.Engine
{
    public class DataModulFormular : DataModulBase
    {
        public DataModulFormular(DbController cont) : base(cont) { }
    }

    public class DataModulFormularCreator : DataModulFormular
    {
        public DataModulFormularCreator(DbController cont) : base(cont) { }
    }
}
