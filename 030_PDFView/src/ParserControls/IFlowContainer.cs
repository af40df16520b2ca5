/*
 * Joins the parser field and both collection contracts with a way to switch a control's flow break
 * and to ask whether the form is visible.
 */
using PDF.Parser.Interfaces;

namespace PDF.View.ParserControls
{
    public interface IFlowContainer:IParserMandatoryCollection, IParserFieldCollection,IParserField
    {
        void EnDisableFlowBreak(IParserControl ctrl, bool visible);
        bool FormVisible();
    }
}
