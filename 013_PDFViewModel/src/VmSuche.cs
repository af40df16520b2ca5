using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MHSingleton;
using PDF.Parser.Interfaces;
using WNClassLibrary;
using MeldaVex.DBConnection;

namespace PDF.ViewModel
{
    /// <summary>
    /// The search dialog of a searchable list (911): the items of the list or control handed over
    /// as exchange object, filtered by a text; the chosen item becomes the control's selection and
    /// the exchange object, and the waiting control is told.
    /// </summary>
    public class VmSuche : ViewModelBase
    {
        private object source;

        public VmSuche(ControllerBase ctrl) : base(ctrl)
        {
        }

        /// <summary>Takes the list of the dialog now opening (the exchange object).</summary>
        public void Laden()
        {
            source = Ctrl.ExchangeObject;
        }

        private IList Items => (source as IParserItemContainer)?.Items ?? source as IList ?? new ArrayList();

        /// <summary>The items whose text contains the search text (any case); all for an empty text.</summary>
        public List<object> Suche(string text)
        {
            return Items.Cast<object>()
                        .Where(i => string.IsNullOrEmpty(text) || (i?.ToString() ?? "").IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        .ToList();
        }

        public void Auswahl(object item)
        {
            if (item == null) return;
            if (source is IParserItemContainer container)
            {
                container.SelectedIndex = Items.IndexOf(item);
            }
            Ctrl.ExchangeObject = item;
            SingletonProvider<GlobalContentHolder>.Instance.ResultListener?.DoOnResult(item);
            Ctrl.HandleAction(713, true);
        }
    }
}
