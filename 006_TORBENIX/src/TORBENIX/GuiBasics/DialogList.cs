using System.Collections.Generic;

namespace TORBENIX.GuiBasics
{
    /// <summary>
    /// Contains a list of DialogList elements to display
    /// </summary>
    public class DialogList : List<DialogListElement>
    {
    }
}
