using PDF.Parser.Parser;
using ScriptEngine;
using ScriptEngine.FunctionHandlers;
using Xfinium.Pdf;

namespace PDF.Parser.FunctionHandler
{
    /// <summary>
    /// The handler of a PDF fill, holding the parser and the document being filled. It answers
    /// no function of its own: the calls go on to the data module's handlers.
    /// </summary>
    public class PdfFunctionHandler : BaseFunctionHandler
    {
        public PdfFunctionHandler(IScriptData data, BaseParser parser) : base(data)
        {
            Parser = parser;
        }

        public BaseParser Parser { get; }

        public PdfFixedDocument Document { get; set; }
    }
}
