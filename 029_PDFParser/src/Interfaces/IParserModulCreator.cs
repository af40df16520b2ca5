/*
 * Declares what a parser module must add so that it can also edit templates and file filled
 * documents: its document parser, its template folder, its configs by number, its pages and a save
 * step.
 */
using System.Collections.Generic;
using System.IO;

namespace PDF.Parser.Interfaces
{
    /// <summary>A parser module that also edits templates and files filled documents.</summary>
    public interface IParserModulCreator : IParserModul, WNClassLibrary.IDataModul
    {
        IParser DocParser { get; }

        string VorlagenDir { get; }

        string ExtraConfigFileName { get; set; }

        IParserConfig GetConfig(int nr);

        List<IParserPage> GetPages();

        void OpenConfigFileCreator(FileInfo fileInfo);

        bool SaveBefundBlob(FileInfo fileInfo, object progressHandler);
    }
}
