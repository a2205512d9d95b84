/*
 * Reports the new colour index and its colour; -1 gives a default colour.
 */
using System;
using Syravo.Core.Models;

namespace Syravo.Editor
{
    public class ColorSelectionChangedArgs : EventArgs
    {
        public int NewIndex { get; set; }
        public StupColor SelectedColor { get; set; }
    }
}
