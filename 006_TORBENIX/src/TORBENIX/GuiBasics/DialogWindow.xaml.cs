/*
 * Implements a modal WPF dialog showing a title, an icon, and one of three bodies: plain text,
 * content converted to RTF with clickable links, or a list of labels. It also offers up to two
 * buttons, an optional response text box and an optional checkbox. Every constructor and static
 * ShowDialog overload ends in Init, which fills the XAML elements. The static overloads also blur
 * or minimize the shared _mainWindow while the dialog is open and return its DialogResult, so
 * MainWindow must be set before they run. Callers read the outcome from that return value, Key,
 * ResponseText or GetCheckboxState.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Windows.Navigation;
using System.Runtime.CompilerServices;
using System.Windows.Interop;

namespace TORBENIX.GuiBasics
{
    /// <summary>
    /// Interaktionslogik für Dialog.xaml
    /// </summary>
    public partial class Dialog : Window
    {
        /// <summary>
        /// MainWindow. Needed for Transparenty, Blur-Effecs and correct placing of the dialog Window.
        /// </summary>
        public static Window _mainWindow = null;

        /// <summary>
        /// Key of clicked DialogListElement
        /// </summary>
        private int key = -1;

        #region Constructing the Window

        /// <summary>
        /// Default constructor.
        /// Used by visual studio XAML files, and by the static ShowDialog overloads that call Init themselves.
        /// </summary>
        private Dialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor with possibility to initialize buttons
        /// </summary>
        /// <param name="title">Title of dialog</param>
        /// <param name="content">Main content of dialog</param>
        /// <param name="icon">Icon to be used</param>
        /// <param name="buttonType">Type of buttons</param>
        /// <param name="buttonText">Text of buttons, Keep &amp; to create accelerator keys</param>
        public Dialog(string title, string content, Icon icon, ButtonType buttonType, List<string> buttonText)
        {
            // InitializeComponent must run before Init, because Init writes to the named XAML
            // elements it creates.
            InitializeComponent();

            // With a non-null buttonText, Init takes the captions from that list and does not
            // consult buttonType at all.
            Init(title, content, icon, buttonType, buttonText, null);
        }

        /// <summary>
        /// OkCancel-Buttons
        /// </summary>
        /// <param name="title">Title of dialog</param>
        /// <param name="content">Main content of dialog</param>
        /// <param name="icon">Icon to be used</param>
        public Dialog(string title, string content, Icon icon)
        {
            InitializeComponent();
            // A dialog built this way always starts with OK and Cancel captions and no list.
            Init(title, content, icon, ButtonType.OkCancel, null, null);
        }

        /// <summary>
        /// Builds a list dialog with no icon and OK/Cancel buttons. Clicking a clickable entry
        /// closes it with DialogResult true and stores that entry's key in Key.
        /// </summary>
        public Dialog(string title, string content, DialogList list)
        {
            InitializeComponent();
            Init(title, content, Icon.None, ButtonType.OkCancel, null, list);
        }

        /// <summary>
        /// With buttons
        /// </summary>
        /// <param name="title">Title of dialog</param>
        /// <param name="content">Main content of dialog</param>
        /// <param name="icon">Icon to be used</param>
        /// <param name="buttonType">Type of buttons</param>
        public Dialog(string title, string content, Icon icon, ButtonType buttonType)
        {
            InitializeComponent();

            // Visibility and captions are set here before Init. With buttonText null, Init then
            // applies its own default captions and collapsing for the same buttonType.
            if(buttonType == ButtonType.Ok)
            {
                Cancel.Visibility = System.Windows.Visibility.Collapsed;
            }
            else if(buttonType == ButtonType.Cancel)
            {
                OK.Visibility = System.Windows.Visibility.Collapsed;
            }

            if(buttonType == ButtonType.YesNo)
            {
                OK.Content = "Ja";
                Cancel.Content = "Nein";
            }

            Init(title, content, icon, buttonType, null, null);
        }
        #endregion

        #region Constructing from code

        /// <summary>
        /// Static method to construct a dialog with initializable buttons
        /// </summary>
        /// <param name="title">Title of dialog</param>
        /// <param name="content">Main content of dialog</param>
        /// <param name="icon">Icon to be used</param>
        /// <param name="buttonType">Type of buttons</param>
        /// <param name="buttonText">Text of buttons, Keep &amp; to create accelerator keys</param>
        /// <returns>If the dialog was closed by the primary button or the Enter key</returns>
        public static bool ShowDialog(string title, string content, Icon icon, ButtonType buttonType, List<string> buttonText)
        {
            // Captured by the delegate. The method returns whatever the delegate has written here
            // by the time ThreadHelper.Dispatch returns, and false if nothing was written.
            bool result = false;
            Action action = delegate
            {
                // The dialog is created inside the delegate, so construction and display happen
                // wherever ThreadHelper.Dispatch runs the action.
                var dialog = new Dialog(title, content, icon, buttonType, buttonText);

                // _mainWindow must be assigned before this call. A window implementing
                // IBlurEffects is blurred behind the dialog; any other window is minimized for the
                // dialog's lifetime.
                if(_mainWindow is IBlurEffects)
                    ((IBlurEffects)_mainWindow).ToggleBlurAsync(true);
                else
                    _mainWindow.WindowState = WindowState.Minimized;

                // Making the main window the owner keeps the dialog above it.
                dialog.Owner = _mainWindow;

                // Each call lowers the main window's transparency value by 50 through
                // IBlurEffects; windows without that interface are untouched.
                dialog.UseLessTransparenz();

                // ShowDialog blocks until DialogResult is set by OK, Cancel, Enter in the response
                // box or a list click. Then its nullable bool is cast to bool.
                result = (bool)dialog.ShowDialog();

                // Undoes the earlier step in mirror form: removes the blur, or restores and
                // activates a minimized main window.
                if(_mainWindow is IBlurEffects)
                    ((IBlurEffects)_mainWindow).ToggleBlurAsync(false);
                else
                {
                    _mainWindow.WindowState = WindowState.Normal;
                    _mainWindow.Activate();
                }
            };

            ThreadHelper.Dispatch(action);
            return result;
        }

        /// <summary>
        /// Static method to construct a dialog with Ok and Cancel buttons.
        /// </summary>
        /// <param name="title">Title of dialog</param>
        /// <param name="content">Main content of dialog</param>
        /// <param name="icon">Icon to be used</param>
        /// <returns>If the dialog was closed by 'OK' or Enter key</returns>
        public static bool ShowDialog(string title, string content, Icon icon)
        {
            bool result = false;

            Action action = delegate
            {
                var dialog = new Dialog();
                // Uses the parameterless constructor, so Init is the only place the content and
                // buttons are set, always as OkCancel.
                dialog.Init(title, content, icon, ButtonType.OkCancel, null, null);

                if(_mainWindow is IBlurEffects)
                    ((IBlurEffects)_mainWindow).ToggleBlurAsync(true);
                else
                    _mainWindow.WindowState = WindowState.Minimized;

                dialog.Owner = _mainWindow;

                dialog.UseLessTransparenz();

                result = (bool)dialog.ShowDialog();

                if(_mainWindow is IBlurEffects)
                    ((IBlurEffects)_mainWindow).ToggleBlurAsync(false);
                else
                {
                    _mainWindow.WindowState = WindowState.Normal;
                    _mainWindow.Activate();
                }
            };

            // Same display sequence as the first overload; only the dialog construction differs.
            ThreadHelper.Dispatch(action);
            return result;
        }

        /// <summary>
        /// Static method to construct a dialog with special buttons
        /// </summary>
        /// <param name="title">Title of dialog</param>
        /// <param name="content">Main content of dialog</param>
        /// <param name="icon">Icon to be used</param>
        /// <param name="buttonType">Type of buttons</param>
        /// <returns>If closed by primary button ('Ok' or 'Yes') or Enter key</returns>
        public static bool ShowDialog(string title, string content, Icon icon, ButtonType buttonType)
        {
            // Same blur/minimize, show, and restore sequence as the other overloads; the chosen
            // buttonType goes straight into Init.
            bool result = false;
            Action action = delegate
            {
                var dialog = new Dialog();
                // Init runs once, with the requested buttonType; for example, Ok collapses Cancel.
                dialog.Init(title, content, icon, buttonType, null, null);

                if(_mainWindow is IBlurEffects)
                    ((IBlurEffects)_mainWindow).ToggleBlurAsync(true);
                else
                    _mainWindow.WindowState = WindowState.Minimized;

                dialog.Owner = _mainWindow;

                dialog.UseLessTransparenz();

                result = (bool)dialog.ShowDialog();

                if(_mainWindow is IBlurEffects)
                    ((IBlurEffects)_mainWindow).ToggleBlurAsync(false);
                else
                {
                    _mainWindow.WindowState = WindowState.Normal;
                    _mainWindow.Activate();
                }
            };

            ThreadHelper.Dispatch(action);
            return result;
        }


        #endregion
        #region PropertyHandlers

        /// <summary>
        /// Sets a default base Value on which every new object will fall back on.
        /// </summary>
        public static Window MainWindow
        {
            set
            {
                // Write-only property. The stored window is shared by every dialog and used as
                // owner, blur target and navigation target.
                _mainWindow = value;
            }
        }

        #endregion

        #region IBlurEffects

        /// <summary>
        /// Substracts 50 from Windows transparency.
        /// </summary>
        public void UseLessTransparenz()
        {
            // The as-cast yields null for a main window without IBlurEffects, and the subtraction
            // is then skipped.
            IBlurEffects ib = _mainWindow as IBlurEffects;

            if(ib != null)
                ib.Transparency -= 50;
        }

        /// <summary>
        /// At first hides the Dialog.
        /// Then onto IBlurEffects.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void RequestNavigateHandler(object sender, RequestNavigateEventArgs args)
        {
            // The dialog hides itself before passing a clicked hyperlink to the main window's
            // handler. The dialog's modal loop is not ended here, since DialogResult is not set.
            Hide();
            IBlurEffects ib = _mainWindow as IBlurEffects;

            if(ib != null)
                ib.RequestNavigateHandler(sender, args);
        }
        #endregion

        #region Dialog-Content Helper-Methods

        public static bool IsRichText(string text)
        {
            // Null content counts as plain text, so Init sends it to the plain Content element.
            if(text == null)
                return false;

            // The test is an exact, case-sensitive prefix match on "{rtf1". Any other start,
            // including a leading space, is treated as plain text.
            return text.StartsWith("{rtf1");
        }

        public static int get_char_code(char character)
        {
            // A one-character string already has length 1, so the padding never adds anything and
            // chars[0] is always the input character.
            string text = character.ToString().PadRight(1, ' ');
            char[] chars = text.ToCharArray();

            // The char converts implicitly to its UTF-16 code unit, for example 'A' returns 65.
            return chars[0];
        }

        /// <summary>
        /// Copies the input one character at a time into an RTF document with a fixed Arial header.
        /// Angle brackets are dropped, but the characters between them are copied too. Links become
        /// RTF HYPERLINK fields: URLs in one branch, brace-enclosed spans in the other.
        /// </summary>
        public static string ConvertRichTextToRealRTF(string text)
        {
            bool isTagClosed = false;
            string result = "";
            char currentChar;
            string htmlTag = "";

            // Lazy match from a '{' to the first following '}', so "{a}{b}" yields two matches,
            // "{a}" and "{b}". These are only used when no web URL is found.
            System.Text.RegularExpressions.MatchCollection urlMatches = System.Text.RegularExpressions.Regex.Matches(text, @"{(.|\s)*?}");
            // Matches a scheme and "://" up to the next space or the end of text, so a URL ends at
            // the first space and any trailing punctuation stays inside it.
            System.Text.RegularExpressions.MatchCollection webMatches = System.Text.RegularExpressions.Regex.Matches(text, @"(http|ftp|https|mailto):\/\/(.|\s)*?(?= |$)");
            bool isScriptStylePart = false;
            string highlight = "";
            string fontColor = "";
            int linebreakCount = 0;

            // The presence of at least one web URL decides which branch runs. Brace spans are then
            // ignored, and only the break marker is recognised among tags.
            if(webMatches.Count > 0)
            {
                // The color table defines entry 1 used by the link underline color \cf1 below.
                result = @"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl{\f0\fswiss\fcharset0 Arial;}}{\colortbl;\red0\green0\blue255;\red255\green0\blue255;}\viewkind4\uc1\pard\f0\fs20 ";
                for(int i = 0; i < text.Length; i++)
                {
                    currentChar = text[i];

                    // A '<' opens a tag and resets the pending marker. The lookahead only runs
                    // when at least 8 more characters follow it, to spot a closing script or style
                    // tag.
                    if(currentChar == '<')
                    {
                        isTagClosed = false;

                        htmlTag = "";
                        isScriptStylePart = false;

                        if(text.Length > i+7)
                        {
                            if(text[i + 1] == '/' && text[i + 2] == 's'
                                && text[i + 3] == 'c' && text[i + 4] == 'r'
                                             && text[i + 5] == 'i' && text[i + 6] == 'p'
                                             && text[i + 7] == 't' && text.Length > i + 8 && text[i + 8] == '>')
                            {
                                isTagClosed = true;
                                isScriptStylePart = true;

                            }
                            else if(text[i + 1] == '/' && text[i + 2] == 's'
                                            && text[i + 3] == 't' && text[i + 4] == 'y'
                                                        && text[i + 5] == 'l' && text[i + 6] == 'e'
                                                        && text[i + 7] == '>')
                            {
                                isTagClosed = true;
                                isScriptStylePart = true;
                            }
                        }
                    }
                    else if(currentChar == '>')
                    {
                        // A '>' closes the tag; the marker collected while the tag was open is
                        // acted on just below.
                        isTagClosed = true;
                    }
                    else if(!isTagClosed)
                    {
                        // While a tag is open, a character whose next two characters are 'b','r'
                        // marks the tag as a break. At least three characters must follow for the
                        // check to run.
                        if(text.Length > i+3)
                        {
                            if(text[i + 1] == 'b' && text[i + 2] == 'r')
                            {
                                htmlTag = "<br>";
                            }   
                        }
                    }
                    
                    if(isTagClosed)
                    {
                        // Only the break marker produces output: an RTF \line plus a newline,
                        // counted in linebreakCount.
                        if(htmlTag == "<br>")
                        {
                            result += @"\line" + Environment.NewLine;
                            linebreakCount++;
                        }
                        htmlTag = "";    
                    }

                    if(webMatches.Count > 0)
                    {
                        bool isLink = false;

                        foreach(System.Text.RegularExpressions.Match match in webMatches)
                        {
                            // A link is emitted only when a match starts exactly at this index.
                            // The first-character check guards that the match still lines up with
                            // the input.
                            if(match.Index == i && match.Value[0] == currentChar)
                            {
                                result += @"{\field{\*\fldinst{HYPERLINK \""" + match.Value + @"\""}}{\fldrslt{\ul\cf1 " + match.Value + "}}}";
                                i += (match.Value.Length - 1);

                                isLink = true;
                            }
                        }

                        if(isLink)
                        {
                            // The link text was already written as the field, so the raw
                            // characters must not be copied again.
                            continue;
                        }
                    }

                    // Every character except the angle brackets is copied unchanged, including
                    // letters inside tags. A bracket reaching this point also marks the tag
                    // closed.
                    if(currentChar != '<' && currentChar != '>')
                    {
                        result += currentChar;
                    }
                    else
                    {
                        isTagClosed = true;
                    }
                }                
            }
            else
            { // Without webbmatches
                // highlight and fontColor are still empty here, so the color table holds only
                // entry 1.
                result = @"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl{\f0\fswiss\fcharset0 Arial;}}{\colortbl;\red0\green0\blue255;" + highlight + "" + fontColor + @"}\viewkind4\uc1\pard\f0\fs20 ";
                for(int i = 0; i < text.Length; i++)
                {
                    currentChar = text[i];

                    if(currentChar == '<')
                    {
                        isTagClosed = false;

                        htmlTag = "";
                        isScriptStylePart = false;

                        // In this branch the closing script check ends at 't' and does not require
                        // a following '>'.
                        if(text.Length > i + 7)
                        {
                            if(text[i + 1] == '/' && text[i + 2] == 's'
                                && text[i + 3] == 'c' && text[i + 4] == 'r'
                                             && text[i + 5] == 'i' && text[i + 6] == 'p'
                                             && text[i + 7] == 't')
                            {
                                isTagClosed = true;
                                isScriptStylePart = true;

                            }
                            else if(text[i + 1] == '/' && text[i + 2] == 's'
                                            && text[i + 3] == 't' && text[i + 4] == 'y'
                                                        && text[i + 5] == 'l' && text[i + 6] == 'e'
                                                        && text[i + 7] == '>')
                            {
                                isTagClosed = true;
                                isScriptStylePart = true;
                            }
                        }
                    }
                    else if(currentChar == '>')
                    {
                        isTagClosed = true;
                    }
                    else if(!isTagClosed)
                    {
                        // Besides the break, this branch also recognises hr, closing p and closing
                        // div markers. Only the break marker emits output below; the others are
                        // just reset.
                        if(text.Length > i+3)
                        {
                            if(text[i + 1] == 'b' && text[i + 2] == 'r')
                            {
                                htmlTag = "<br>";
                            }   
                            else if(text[i + 1] == 'h' && text[i + 2] == 'r')
                            {
                                htmlTag = "<hr>";
                            }
                            else if(text[i + 1] == '/' && text[i + 2] == 'p')
                            {
                                htmlTag = "</p>";
                            }
                            else if(text[i+1] == '/' && text[i+2] == 'd' && text[i+3] == 'i' && text.Length > i+4 && text[i+4] == 'v')
                            {
                                htmlTag = "</div>";
                            }
                        }
                    }

                    if(isTagClosed)
                    {
                        if(htmlTag == "<br>")
                        {
                            result += @"\line" + Environment.NewLine;
                            linebreakCount++;
                        }
                        htmlTag = "";
                    }

                    bool isAutoLink = false;
                    foreach(System.Text.RegularExpressions.Match match in urlMatches)
                    {
                        // A brace span starting here becomes a line break followed by an
                        // underlined HYPERLINK field. The field shows the whole span, braces
                        // included, as its text.
                        if(match.Index == i)
                        {
                            result += @"\line{\field{\*\fldinst HYPERLINK \urlLink ""}{\fldrslt{\ul " + match.Value + "}}}";

                            // Match.Length equals Value.Length, so the skip works as in the URL
                            // branch: "{ab}" at index 0 moves i to 3, and the next pass reads
                            // index 4.
                            i += (match.Length-1);

                            // Closing the tag state stops break detection from carrying past a
                            // link.
                            isTagClosed = true;
                            isAutoLink = true;
                        }
                    }

                    if(isAutoLink)
                    {
                        continue;
                    }

                    if(currentChar != '<' && currentChar != '>')
                    {
                        result += currentChar;
                    }
                    else
                    {
                        isTagClosed = true;
                    }
                }
            }
            // Looks at the text just before the last '}' in the result, and drops a trailing line
            // break placed right before it.
            int rtfend = result.LastIndexOf("}");
            if(rtfend != -1)
            { // Überprüft ob Linebreak als Letztes drin steht und entfernt ihn.
                // \line followed by the platform newline is 7 characters when the newline is
                // "\r\n". That is why the removal count is 7.
                if(result.Substring(rtfend - 7, 7) == @"\line"+ Environment.NewLine)
                    result = result.Remove(rtfend - 7, 7);
                else if(result.Substring(rtfend - 7, 7) == @"\par")
                    result = result.Remove(rtfend - 7, 7);
                else if(result.Substring(rtfend - 5, 5) == "\\par")
                    result = result.Remove(rtfend - 5, 5);
            }
            // The returned string is loaded as RTF by Init, which is its only caller in this
            // class.
            return result;
        }
        #endregion

        #region Init-Method

        private void Init(string title, string content, Icon icon, ButtonType buttonType, List<string> buttonText, DialogList list)
        {
            // Title here is the XAML text element of that name, not the Window's own title.
            Title.Text = title;            

            if(list == null)
            {
                if(IsRichText(content) == true)
                {                    
                    // UTF8Encoding.Default is the static Encoding.Default inherited from Encoding,
                    // not a UTF-8 encoder. The converted text replaces the current selection of
                    // the rich text box.
                    RichContent.Selection.Load(new MemoryStream(UTF8Encoding.Default.GetBytes(ConvertRichTextToRealRTF(content))), DataFormats.Rtf);                    
                    RequestNavigateEventHandler eventhandler = RequestNavigateHandler;

                    // Only hyperlinks sitting directly in a top-level paragraph's inlines are
                    // wired; links nested inside spans or other blocks are not reached.
                    foreach(Block item in RichContent.Document.Blocks)
                    {
                        if(item is Paragraph)
                        {
                            foreach(Inline iitem in ((Paragraph)item).Inlines)
                            {
                                // Removing before adding keeps exactly one subscription per
                                // hyperlink, even if Init runs again on the same dialog.
                                if(iitem is Hyperlink)
                                {
                                    ((Hyperlink)iitem).RequestNavigate -= eventhandler;
                                    ((Hyperlink)iitem).RequestNavigate += eventhandler;
                                }
                            }
                        }
                    }

                }
                else
                {
                    // Plain text hides the rich box so only one content area is visible.
                    Content.Text = content;
                    RichContent.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            else  
            {               
                // In list mode neither content element is filled; each list entry becomes a Label,
                // in list order.
                foreach(DialogListElement element in list)
                {
                    Label label = new Label();
                    label.Content = element.DisplayName;
                    // FindResource throws if no resource named TextColorHighlight can be found
                    // from this window.
                    label.Foreground = (System.Windows.Media.Brush)FindResource("TextColorHighlight");

                    // Non-clickable entries are shown with no handler, tooltip or tag, so clicking
                    // them does nothing.
                    if(element.IsClickable == true)
                    {
                        label.MouseDown += DialogListElement_Click;
                        label.Cursor = System.Windows.Input.Cursors.Hand;
                        // The key is boxed into Tag and unboxed as int in DialogListElement_Click.
                        label.Tag = element.Key; //Abspeichern des Keys, des Identifyers
                        label.ToolTip = label.Content + " öffnen.";
                    }
                    DialogListBox.Items.Add(label);
                }
            }

            Content.IsEnabled = true;
            // Subscribed on every Init call, so the Enter handling is attached once per dialog as
            // long as Init runs once.
            ResponseTextBox.KeyDown += ResponseTextBox_KeyDown;

            // Images come from the GuiBasics assembly via pack URIs. A value outside the enum
            // leaves the icon as defined in XAML.
            switch(icon)
            {
                case Icon.None:
                    DialogIcon.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case Icon.Question:
                    DialogIcon.Source = new BitmapImage(new System.Uri("pack://application:,,,/GuiBasics;component/Images/ic_question.png"));
                    break;
                case Icon.Warning:
                    DialogIcon.Source = new BitmapImage(new System.Uri("pack://application:,,,/GuiBasics;component/Images/ic_exclamation.png"));
                    break;
                case Icon.Error:
                    DialogIcon.Source = new BitmapImage(new System.Uri("pack://application:,,,/GuiBasics;component/Images/ic_cross.png"));
                    break;
                case Icon.Info:
                    DialogIcon.Source = new BitmapImage(new System.Uri("pack://application:,,,/GuiBasics;component/Images/ic_info.png"));
                    break;
                case Icon.Success:
                    DialogIcon.Source = new BitmapImage(new System.Uri("pack://application:,,,/GuiBasics;component/Images/ic_tick.png"));
                    break;
            }

            // Without custom texts, buttonType picks the captions and which button is collapsed.
            if(buttonText == null)
            {
                //Initialize default button captions.
                switch(buttonType)
                {
                    case ButtonType.OkCancel:
                        OK.Content = "OK";
                        Cancel.Content = "Cancel";
                        break;
                    case ButtonType.Ok:
                        OK.Content = "OK";
                        Cancel.Visibility = System.Windows.Visibility.Collapsed;
                        break;
                    case ButtonType.YesNo:
                        OK.Content = "Yes";
                        Cancel.Content = "No";
                        break;
                    case ButtonType.Cancel:
                        OK.Visibility = System.Windows.Visibility.Collapsed;
                        Cancel.Content = "Cancel";
                        break;
                }
            }
            else
            {
                // buttonText must contain at least two entries. The string "-1" keeps the existing
                // caption for that button, for example ["Save", "-1"] changes only OK.
                if(buttonText[0] != "-1") OK.Content = buttonText[0];
                if(buttonText[1] != "-1") Cancel.Content = buttonText[1];
            }
        }
        #endregion

        #region TextBox

        public void ShowTextBox(bool show)
        {
            // Hidden, unlike Collapsed, keeps the box's layout space reserved when it is not
            // shown.
            ResponseTextBox.Visibility = show ? Visibility.Visible :
                                                       Visibility.Hidden;
        }

        public string ResponseText
        {
            get
            {
                return ResponseTextBox.Text;
            }
            set
            {
                ResponseTextBox.Text = value;
            }
        }
        #endregion

        #region Event-Handlers

        /// <summary>
        /// OK-Button Event-Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OK_Click(object sender, RoutedEventArgs e) 
        {
            // Setting DialogResult on a window shown with ShowDialog closes it and makes
            // ShowDialog return true.
            DialogResult = true;
        }

        /// <summary>
        /// Cancel-Button Event-Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancel_Click(object sender, RoutedEventArgs e) 
        {     
            // Closes the modal dialog with a false result, which the static ShowDialog overloads
            // return.
            DialogResult = false;
        }

        /// <summary>
        /// Stays -1 unless a clickable list entry was clicked, so -1 also covers closing with OK or
        /// Cancel.
        /// </summary>
        public int Key
        {
            get
            {
                return key;
            }
        }

        
        /// <summary>
        /// Handles a click on the list. Closes, gets the key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DialogListElement_Click(object sender, RoutedEventArgs e)
        {
            // Only clickable labels carry this handler, so Tag always holds an int key here.
            key = (int)((Label)sender).Tag;
            DialogResult = true;
        }





        #region Checkbox
        /// <summary>
        /// The overloads chain down to the three-argument form, with false and an English default
        /// text.
        /// </summary>
        public void ShowCheckbox()
        {
            ShowCheckbox(false);
        }
        public void ShowCheckbox(bool isChecked)
        {
            ShowCheckbox(isChecked, "don't remind again.");
        }
        public void ShowCheckbox(bool isChecked, string text)
        {
            CB_dialogCheckBox.Visibility = System.Windows.Visibility.Visible;
            CB_dialogCheckBox.Content = text;
            CB_dialogCheckBox.IsChecked = isChecked;
        }
        public bool GetCheckboxState()
        {
            // IsChecked is a nullable bool; the comparison turns the indeterminate null state into
            // false.
            return CB_dialogCheckBox.IsChecked==true;
        }
        #endregion

        #region Other Events
        /// <summary>
        /// ResponseTextBox KeyDown event-handler. Allows submitting a response by pressing Enter.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResponseTextBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter goes through the same path as the OK button, so it closes the dialog with a
            // true result.
            if(e.Key == System.Windows.Input.Key.Enter)
                OK_Click(this, new RoutedEventArgs());
        }
        #endregion
        #endregion

        #region Enums

        /// <summary>
        /// The numeric values are explicit, so casts from int map 0 to OkCancel through 3 to
        /// Cancel.
        /// </summary>
        public enum ButtonType
        {
            OkCancel = 0,
            Ok = 1,
            YesNo = 2,
            Cancel = 3,
        }

        /// <summary>
        /// None collapses the icon element; each other value selects one image in Init.
        /// </summary>
        public enum Icon
        {
            None = 0,
            Question = 1,
            Warning = 2,
            Error = 3,
            Info = 4,
            Success = 5,
        }

        #endregion
    }

}
