namespace TORBENIX.GuiBasics
{
    /// <summary>
    /// Represents an Element in the DialogList
    /// </summary>
    public class DialogListElement
    {
        private int key;
        private string displayName;
        private bool isClickable;
        /// <summary>
        /// initializes a new DialogListElement
        /// </summary>
        /// <param name="key">The key that is given back, if the user has clicked the element</param>
        /// <param name="displayName">The text, displayed in the list</param>
        public DialogListElement(int key, string displayName, bool isClickable)
        {
            // Key is returned through Dialog.Key only when IsClickable is true. Entries that share
            // a key cannot be told apart there.
            this.Key = key;

            this.DisplayName = displayName;

            // Non-clickable entries are shown as plain labels with no click handler, Tag or
            // tooltip.
            this.IsClickable = isClickable;
        }

        /// <summary>
        /// The key that is given back, if the user has clicked the element
        /// </summary>
        public int Key
        {
            get
            {
                return key;
            }

            set
            {
                key = value;
            }
        }

        /// <summary>
        /// The text, displayed in the list
        /// </summary>
        public string DisplayName
        {
            get
            {
                return displayName;
            }

            set
            {
                displayName = value;
            }
        }

        /// <summary>
        /// states if the element is clickable
        /// </summary>
        public bool IsClickable
        {
            get
            {
                return isClickable;
            }

            set
            {
                isClickable = value;
            }
        }
    }
}
