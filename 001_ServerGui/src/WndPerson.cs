/*
 * Dialog for creating or editing a person, with an option to fill the name, IMDB id and thumbnail
 * by matching. modifyMode switches the buttons and title between editing a person picked from the
 * sorted combo box and entering a new one. doMatching runs the name matcher and writes its result
 * back through the dispatcher. ShowDialog shows the window and, on OK, reads Response, which
 * merges the selected person with the text fields. It then inserts the person when person_id is 0
 * and updates it otherwise, in SQLite or PostgreSQL depending on SQLiteClient.useSqlite.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using Database;
using Utils;


namespace ServerGui
{
    /// <summary>
    /// Interaction logic for WndPerson.xaml
    /// </summary>
    public partial class WndPerson : Window
    {
        bool isModifyMode = false;
        int modifyId = 0;
        bool matchingActive = false;
        bool userClickWasLastAction = false;
        DboPerson modifyPerson = new DboPerson();

        public WndPerson()
        {
            InitializeComponent();
        }


        public void loadPersonList()
        {
            comboBox.Items.Clear();
            // Every person is loaded, then sorted by name under the current culture ignoring case,
            // symbols, kana type and width, so "anna" and "Anna" sort together.
            List<DboPerson> personList = SQLiteClient.useSqlite ? SQLite.Select<DboPerson>() : PostgreSQL.Select<DboPerson>();

            personList.Sort((x, y) => string.Compare(x.name, y.name, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreSymbols | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth));

            personList.ForEach(item =>
                comboBox.Items.Add(item)
            );
        }


        public void loadPersonList(int id)
        {
            loadPersonList();

            DBHelper.SortWithFavoritesFirst(comboBox);


            userClickWasLastAction = true;
            // A new object with only person_id set is assigned; the combo box finds the item
            // through Equals, so the match depends on how DboPerson defines equality.
            comboBox.SelectedItem = new DboPerson() { person_id = id };
            userClickWasLastAction = false;
        }


        /// <summary>
        /// Hides Window.ShowDialog. Returns true only when the user confirmed and the save ran
        /// without error, and false when the window closed any other way or anything threw.
        /// </summary>
        public new Nullable<bool> ShowDialog()
        {
            var show = new Func<Nullable<bool>>(base.ShowDialog);
            Nullable<bool> result = null;

            try
            {
                result = Dispatcher.Invoke(show);

                // A window closed without a DialogResult, for example by the system, counts as
                // cancelled.
                if (this.DialogResult == null)
                {
                  //window was closed by operating system
                  result = false;
                }

                if ((bool)result)
                {
                    //Save Person modification

                    DboPerson person = Response;

                    if (person.person_id == 0)
                    {
                        // A person_id of 0 marks a new person; the id returned by Insert is
                        // written back into the object.
                        person.person_id = SQLiteClient.useSqlite ? SQLite.Insert(person) : PostgreSQL.Insert(person);
                    }
                    else
                    {
                        if (SQLiteClient.useSqlite) SQLite.Update(person);
                        else PostgreSQL.Update(person);
                    }
                }

            }
            catch (Exception exc)
            {
                Log.Error("Error executing method personWnd response: " + exc.Message);
                result = false;
            }

            return result;
        }


        public bool modifyMode
        {
            get
            {
                return isModifyMode;
            }
            set
            {
                isModifyMode = value;

                // Edit mode reloads the list with favourites first and clears the text boxes; new
                // mode only swaps the buttons and title and leaves the list and fields as they
                // are.
                if (isModifyMode)
                {
                    loadPersonList();
                    DBHelper.SortWithFavoritesFirst(comboBox);

                    bt_remove.IsEnabled = true;
                    bt_modify.IsEnabled = true;
                    bt_save.IsEnabled = false;
                    this.Title = Util.getEnumDescription(DboCustomTag.TagRelevance.PERSON);

                    tb_name.Text = "";
                    tb_imdb.Text = "";
                }
                else
                {
                    bt_remove.IsEnabled = false;
                    bt_modify.IsEnabled = false;
                    bt_save.IsEnabled = true;
                    this.Title = "New " + Util.getEnumDescription(DboCustomTag.TagRelevance.PERSON);
                }
            }
        }


        public bool doMatching
        {
            get
            {
                return matchingActive;
            }
            set
            {
                try
                {
                    matchingActive = value;

                    if (matchingActive)
                    {
                        // The name to match is the edited person's name in edit mode; in new mode
                        // it is the text GetVisibleTextFromWeb returns for the IMDB field, and a
                        // null result skips matching.
                        string actorsNfo = (modifyMode) ? modifyPerson.name : StdUtils.GetVisibleTextFromWeb(tb_imdb.Text);

                        if (actorsNfo != null)
                        {
                            string actorFolder = Preferences.GetThumbnailPathPerson(SQLiteClient.useSqlite, SQLiteClient.active, modifyMode ? modifyPerson : new DboPerson() { name = actorsNfo });
                            string actorCacheFolder = Preferences.GetImdbCachedThumbPathPerson(SQLiteClient.useSqlite, SQLiteClient.active, modifyMode ? modifyPerson : new DboPerson() { name = actorsNfo });

                            DetectRecordings.NfoImdbNameListMatcher matchingHandler = new DetectRecordings.NfoImdbNameListMatcher();
                            bool isProcessed = matchingHandler.doProcess(actorsNfo, actorFolder, actorCacheFolder, null); //null = don't search for renamed files

                            string imdbId = DBHelper.NFO.getImdbId(actorsNfo);
                            string thumbPathInCache = matchingHandler.getMatchedThumb(imdbId);
                            string imdbName = matchingHandler.getMatchedName(imdbId);

                            // The form changes only when a cached thumbnail was found, and the
                            // changes go through the dispatcher so they also run when the setter
                            // is used from another thread.
                            if (thumbPathInCache != null)
                                Dispatcher.Invoke((Action)delegate ()
                                {
                                    tb_imdb.Text = IMDB.PREFIX + imdbId;

                                    if (Util.showPictures)
                                        img_thumb.Source = BitmapImageExt.Load(thumbPathInCache);

                                    // In edit mode a typed name is kept unless it is empty or ends
                                    // with "(--)".
                                    if (!modifyMode || null == tb_name.Text || tb_name.Text.Length == 0 || tb_name.Text.EndsWith("(--)"))
                                        tb_name.Text = imdbName;

                                    img_thumb.Opacity = 1;
                                });
                        }
                    }
                }
                catch (Exception exc)
                {
                    Log.Error("matching IMDB: " + exc.Message);
                }
            }
        }


        /// <summary>
        /// Reading this has side effects: it replaces modifyPerson with the selected combo item, if
        /// there is one, and copies the name and IMDB fields into it.
        /// </summary>
        public DboPerson Response //person_WND_RESPONSE
        {
            get
            {
                userClickWasLastAction = true;
                try
                    { //last item could be selected
                        DboPerson selected = (DboPerson)comboBox.SelectedItem;

                        modifyPerson.personType = DboPerson.PersonType.SERIAL_ACTOR;

                        if (null != selected)
                            modifyPerson = selected;
                        modifyPerson.name = tb_name.Text;
                        // The IMDB field is lower-cased and stripped of the prefix; a result
                        // without "nm", such as an empty field, is stored as an empty id.
                        modifyPerson.source_id = tb_imdb.Text.ToLower().Replace(IMDB.PREFIX, "");

                        //maybe no IMDB-Entry was found
                        if (!modifyPerson.source_id.Contains("nm"))
                            modifyPerson.source_id = "";
                    }
                    catch (Exception exc)
                    {
                        Log.Error("fail real quick reaction of user, but no worries: " + exc.Message);
                    }
                userClickWasLastAction = false;

                return modifyPerson;
            }
            set
            {
                modifyPerson = value;
            }
        }

        public void SetText(string text)
        {
            ShowResultText(text);
        }

        private void ShowResultText(string text)
        {
            tb_result.Text = text;
        }

        private void DoAutoMatching()
        {
            doMatching = true;
        }

        private void window_OkClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        private void window_CancelClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }


        private void keyDown_textBox(object sender, KeyEventArgs args)
        {
            // Enter in a text box wired to this handler runs matching, just like the auto-match
            // button.
            if (Key.Enter == args.Key) DoAutoMatching();
        }


        private void btAutoMatchClick(object sender, MouseButtonEventArgs args)
        {
            DoAutoMatching();
        }
    }
}
