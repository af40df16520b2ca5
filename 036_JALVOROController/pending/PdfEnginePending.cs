// Place-holders of the PDF engine (part 012, PDF.Engine) and of IParserModulCreator, which
// another helper writes. This file is compiled only while 012_PDFEngine is not in BackEnd.csproj
// (see the condition there); it lets the remote service's data providers compile. The modules
// hand out nothing: the PDF jobs of the remote service wait for the real engine.
using System.Collections.Generic;
using System.IO;
using MeldaVex.DBLoader;
using WNClassLibrary;

namespace PDF.Parser.Interfaces
{
    public interface IParserModulCreator : IParserModul
    {
        bool SaveBefundBlob(FileInfo fileInfo, object progressHandler);
    }
}

namespace PDF.Engine
{
    public class FormularSelector : DataModulBase
    {
        public FormularSelector(DbController cont) : base(cont) { }
    }

    public class DataModulPdf : DataModulBase
    {
        public DataModulPdf(DbController cont) : base(cont) { }
    }

    public class DataModulFormular : DataModulBase
    {
        public DataModulFormular(DbController cont) : base(cont) { }
    }

    public class DataModulPdfCreator : DataModulPdf
    {
        public DataModulPdfCreator(DbController cont) : base(cont) { }
    }

    public class DataModulFormularCreator : DataModulFormular
    {
        public DataModulFormularCreator(DbController cont) : base(cont) { }
    }
}

namespace PDF.Engine.DataModuls
{
    public class ParserDataObjekt : DataModulBase
    {
        public ParserDataObjekt(DbController cont) : base(cont) { }
    }
}

namespace WNClassLibrary
{
    /// <summary>The template folders of a configuration.</summary>
    public interface IPdfConfiguration
    {
        string PdfVorlagenPath { get; }

        string WordVorlagen { get; }
    }
}
