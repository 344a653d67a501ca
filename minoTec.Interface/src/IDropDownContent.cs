using System;

namespace minoTec.Interface
{
    public interface IDropDownContent
    {
        /// <summary>
        /// Both events let the dropdown notify its host without knowing the host's type.
        /// </summary>
        event EventHandler DataChanged;
        object CurrentData { get; set; }   
        event AskToCloseEventHandler AskForClose;    // such as when double click, the dropdown panel should be closed
        object TransientData { get; }       // fetch data when CurrentData is null
    }
}
