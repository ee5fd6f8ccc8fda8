/*
 * Smart playlist rules and album grid views. SmartRules holds a compound mode and rows of key,
 * comparison and value; it is stored as JSON and tested against each track. RulesEditor mirrors
 * the stored rules into its view's rows. On every edit it rebuilds the rules from those rows,
 * hands them to the playlists editor together with the index of a row whose value alone was typed,
 * and reloads the playlist's page. AlbumsShown is the album list a grid page holds: it keeps every
 * album it was given and shows the filtered, sorted and optionally sectioned subset. SortEditor
 * and FiltersEditor edit that object's sort and filters in place, then re-apply it and refresh the
 * page; Editors forwards the views' calls to them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json;
using Lorrovan.Controller.Item;
using Lorrovan.Data;
using Lorrovan.View;

namespace Lorrovan.Controller.Editor
{
    // A smart playlist's rules: rows of (key, comparison, value), all, any or none of which a track must meet.
    public sealed class SmartRules
    {
        /// <summary>
        /// IncludeFields lets the serializer read and write the public fields here and in
        /// PredicateRow, which has no properties.
        /// </summary>
        static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true };

        /// <summary>
        /// matches treats any value other than 1 or 2 as all.
        /// </summary>
        public int compound;   // 0 all, 1 any, 2 none
        public List<RulesEditor.PredicateRow> rows = new List<RulesEditor.PredicateRow>();

        /// <summary>
        /// Null or empty text yields empty rules in mode all, which match every track because All
        /// over no rows is true; with no rows, mode any matches no track and mode none matches
        /// every track.
        /// </summary>
        public static SmartRules parse(string json) => string.IsNullOrEmpty(json) ? new SmartRules() : JsonSerializer.Deserialize<SmartRules>(json, Options);

        public override string ToString() => JsonSerializer.Serialize(this, Options);

        public bool matches(Track t)
        {
            switch (compound)
            {
                case 1: return rows.Any(r => r.matches(t));
                case 2: return !rows.Any(r => r.matches(t));
                default: return rows.All(r => r.matches(t));
            }
        }
    }

    // The rules editor of a smart playlist's page: its rows are the playlist's rules; each change is kept
    // with the playlist (and can be undone) and the page lists the tracks the rules now match.
    public unsafe struct RulesEditor
    {
        // A rule: the key (index in Keys), the comparison (index in the key's comparisons) and the value.
        public struct PredicateRow
        {
            /// <summary>
            /// Indexes Keys: 0 to 4 test text fields, 5 tests the year, and any other value tests
            /// the rating.
            /// </summary>
            public int key;
            public int comparison;
            /// <summary>
            /// number is used only for year and rating, and text only for the text keys.
            /// </summary>
            public long number;
            public string text;

            public bool matches(Track t)
            {
                // Title, album, genre and composer each give one text; artists can give several,
                // and the rule is tested against each of them.
                string[] texts = key switch
                {
                    0 => new[] { Library.displayTitle(t) },
                    1 => t.artistNames(),
                    2 => new[] { t.album },
                    3 => new[] { t.genre },
                    4 => new[] { t.composer },
                    _ => null
                };
                if (texts == null)
                {
                    // A missing rating counts as 0, so "rating is 0" matches unrated tracks.
                    long value = key == 5 ? t.year : t.rating ?? 0;
                    // Number comparisons: 0 equal, 1 not equal, 2 greater, any other value less;
                    // for example, "year greater 1999" matches 2000 but not 1999.
                    return comparison switch { 0 => value == number, 1 => value != number, 2 => value > number, _ => value < number };
                }
                // A missing value compares as the empty string, which every text contains.
                string s = text ?? "";
                // Text comparisons: 0 is true when any value equals the rule's, ignoring case; 1
                // when none does; any other value means contains. A track by "A" and "B" fails
                // "artist is not a" because one artist equals it.
                return comparison switch
                {
                    0 => texts.Any(x => string.Equals(x, s, StringComparison.CurrentCultureIgnoreCase)),
                    1 => !texts.Any(x => string.Equals(x, s, StringComparison.CurrentCultureIgnoreCase)),
                    _ => texts.Any(x => x.Contains(s, StringComparison.CurrentCultureIgnoreCase))
                };
            }
        }

        // The keys a rule can test (resource key of the name, whether its value is a number).
        public static readonly (string nameKey, bool number)[] Keys =
        {
            ("LocalTrackSortKeyTitle", false), ("LocalTrackSortKeyArtist", false), ("LocalTrackSortKeyAlbumTitle", false), ("LocalTrackSortKeyGenre", false),
            ("LocalTrackSortKeyComposer", false), ("LocalTrackSortKeyYear", true), ("LocalTrackSortKeyRating", true)
        };
        /// <summary>
        /// The row's comparison index picks from these in the same order that matches reads them.
        /// </summary>
        static readonly string[] TextComparisons = { "RulesComparisonIs", "RulesComparisonIsNot", "RulesComparisonContains" };
        static readonly string[] NumberComparisons = { "RulesComparisonIs", "RulesComparisonIsNot", "RulesComparisonGreater", "RulesComparisonLess" };
        /// <summary>
        /// Indexed by SmartRules.compound.
        /// </summary>
        static readonly string[] CompoundNames = { "FiltersRulesCompoundAll", "FiltersRulesCompoundAny", "FiltersRulesCompoundNone" };

        GCHandle m_view;
        PlaylistsEditor* m_playlists;
        long m_playlistId;
        TracksListController* m_page;   // the smart playlist's page, null when none is shown
        LorrovanControllerImpl* m_owner;

        public static RulesEditor* Create(LorrovanControllerImpl* owner, PlaylistsEditor* playlists, long playlistId, TracksListController* page)
        {
            RulesEditor* e = (RulesEditor*)NativeMemory.AllocZeroed((nuint)sizeof(RulesEditor));
            e->m_owner = owner;
            e->m_playlists = playlists;
            e->m_playlistId = playlistId;
            e->m_page = page;
            // The stored rules are read only here; from then on the view's rows are the working
            // copy, and commitRulesChanges writes them back.
            SmartRules rules = playlists->rules(playlistId);
            RulesEditorView v = new RulesEditorView(e)
            {
                RulesSelectableKeys = new Collection<string>(Keys.Select(k => LibraryPages.text(k.nameKey)).ToList()),
                RulesCompound = rules.compound,
                RulesCompoundName = LibraryPages.text(CompoundNames[rules.compound])
            };
            foreach (PredicateRow r in rules.rows)
            {
                RulesEditorView.RulesPredicateRow row = new RulesEditorView.RulesPredicateRow { SelectedKey = r.key, DataInt = r.number, DataString = r.text };
                // fill clamps the key, sets the value kind and the comparisons, and resets the
                // comparison to 0, so the saved comparison can only be restored after it.
                fill(row);
                row.SelectedComparison = r.comparison;
                v.RulesRows.Add(row);
            }
            // A last, empty row for adding rules; it is left out when the rows are turned back
            // into rules.
            v.RulesRows.Add(new RulesEditorView.RulesPredicateRow { IsTheAddingRow = true });
            // Rows are numbered from 1 in the UI culture, the adding row included.
            for (int i = 0; i < v.RulesRows.Count; i++) v.RulesRows[i].Index = (i + 1).ToString(CultureInfo.CurrentUICulture);
            // Kept in a handle because native memory holds no reference the garbage collector can
            // see.
            e->m_view = GCHandle.Alloc(v);
            return e;
        }

        public static void Delete(RulesEditor* e)
        {
            e->view().close();
            e->m_view.Free();
            NativeMemory.Free(e);
        }

        public RulesEditorView view() => (RulesEditorView)m_view.Target;

        // The value's kind and the comparisons of the row's key.
        static void fill(RulesEditorView.RulesPredicateRow row)
        {
            // A key outside Keys is moved to the nearest end; for example, 9 becomes 6, the
            // rating.
            row.SelectedKey = Math.Clamp(row.SelectedKey, 0, Keys.Length - 1);
            bool number = Keys[row.SelectedKey].number;
            row.ConstantType = number ? RulesEditorView.RulesDataType.integer : RulesEditorView.RulesDataType.@string;
            row.AvailableComparisons = new ObservableCollection<string>((number ? NumberComparisons : TextComparisons).Select(LibraryPages.text));
            row.SelectedComparison = 0;
        }

        // A new row, or a row whose key changed: it compares with the key's first comparison.
        public void rowKeyChanged(RulesEditorView.RulesPredicateRow row)
        {
            fill(row);
            foreach (string n in new[] { "SelectedKey", "ConstantType", "AvailableComparisons" }) row.NotifyPropertyChanged(n);
            row.SelectedComparison = 0;   // the comparisons' box clears its choice when its list is replaced
            row.NotifyPropertyChanged("SelectedComparison");
            // A key change is saved at once, like every other edit.
            commitRulesChanges();
        }

        public void commitRulesChanges()
        {
            RulesEditorView v = view();
            // Rows map one to one onto rules in their order, minus the adding row.
            SmartRules rules = new SmartRules
            {
                compound = v.RulesCompound,
                rows = v.RulesRows.Where(r => !r.IsTheAddingRow).Select(r => new PredicateRow { key = r.SelectedKey, comparison = r.SelectedComparison, number = r.DataInt, text = r.DataString }).ToList()
            };
            // The stored rules are read before setRules replaces them, so typedRow compares the
            // previous rules with the new ones.
            m_playlists->setRules(m_playlistId, rules, typedRow(m_playlists->rules(m_playlistId), rules));
            // When the page is shown, it then lists the tracks the new rules match.
            if (m_page != null) m_page->reload();
        }

        // The rule (from 1) whose value alone the change sets, as each key typed in its box does; 0 for any other change.
        static int typedRow(SmartRules before, SmartRules now)
        {
            // A change to the compound mode or to the number of rows never counts as a typed
            // value.
            if (before.compound != now.compound || before.rows.Count != now.rows.Count) return 0;
            // Rows are compared field by field through the struct's Equals, so a changed text or
            // number marks the row as changed.
            int[] changed = Enumerable.Range(0, now.rows.Count).Where(i => !before.rows[i].Equals(now.rows[i])).ToArray();
            // For example, [title contains "ab"] becoming [title contains "abc"] returns 1; also
            // switching the comparison, or changing two rows, returns 0.
            return changed.Length == 1 && before.rows[changed[0]].key == now.rows[changed[0]].key && before.rows[changed[0]].comparison == now.rows[changed[0]].comparison ? changed[0] + 1 : 0;
        }

        public void requestClose()
        {
            // With no owner, nothing is closed.
            if (m_owner != null) m_owner->setRulesEditorOpen(false);
        }
    }

    // What an album grid shows: the albums it was opened with that match its filters, in the order of its sort
    // (the saved sort of the album grids, "AlbumsSort", at first); grouped (saved as "AlbumsGrouping"), the grid shows
    // them in sections, one per value of the first criterion.
    public sealed unsafe class AlbumsShown : List<Album>
    {
        // The album fields the grids sort and filter by (resource key of the name).
        public static readonly string[] Keys = { "LocalTrackSortKeyArtist", "LocalTrackSortKeyAlbumTitle", "LocalTrackSortKeyYear", "LocalTrackSortKeyGenre", "AlbumSortKeyLabel" };

        /// <summary>
        /// A filter with no values keeps every album; with values, it keeps the albums whose field
        /// text is one of them.
        /// </summary>
        public sealed class Filter
        {
            public int key;
            public HashSet<string> values = new HashSet<string>();
        }

        /// <summary>
        /// The albums the grid was opened with; the list itself holds only the shown subset.
        /// </summary>
        public readonly List<Album> all;
        /// <summary>
        /// Criteria in priority order, each a key index into Keys and whether it ascends. The sort
        /// editor edits this list in place, and revert replaces it whole.
        /// </summary>
        public List<(int key, bool ascending)> sort;
        public readonly List<Filter> filters = new List<Filter>();
        public bool grouped;
        public List<ulong> groupSizes;   // the sections' sizes in order; null when the grid shows no sections
        /// <summary>
        /// One entry per shown album: the key of the section that album belongs to. Empty when the
        /// grid has no sections.
        /// </summary>
        readonly List<string> groupKeys = new List<string>();

        public AlbumsShown(List<Album> albums, LibraryDatabase* db)
        {
            all = albums;
            // Without a database, the grid starts unsorted and without sections.
            sort = parseSort(db == null ? "" : db->setting("AlbumsSort", ""));
            grouped = db != null && db->setting("AlbumsGrouping", false);
            apply();
        }

        /// <summary>
        /// Key 0 is the artist, 1 the title, 2 the year and 3 the genre; any other key, 4 included,
        /// gives the label.
        /// </summary>
        public static object value(Album a, int key)
        {
            switch (key)
            {
                case 0: return Library.displayArtist(a.artist);
                case 1: return Library.displayAlbum(a.title);
                case 2: return a.year;
                case 3: return a.genre;
                default: return a.label;
            }
        }

        /// <summary>
        /// The invariant culture keeps the text that filters and sections use independent of the
        /// user's culture, for numbers such as the year.
        /// </summary>
        public static string text(Album a, int key) => Convert.ToString(value(a, key), CultureInfo.InvariantCulture);

        public static List<(int key, bool ascending)> parseSort(string saved)
        {
            // Saved form: criteria separated by ";", each "key:1" for ascending or "key:0" for
            // descending. "2:0;0:1" gives year descending, then artist ascending; an empty string
            // gives no criteria.
            return saved.Split(';', StringSplitOptions.RemoveEmptyEntries).Select(c => c.Split(':')).Select(c => (int.Parse(c[0], CultureInfo.InvariantCulture), c[1] == "1")).ToList();
        }

        /// <summary>
        /// The inverse of parseSort, so parsing this text gives back the same criteria.
        /// </summary>
        public static string sortText(List<(int key, bool ascending)> sort) => string.Join(";", sort.Select(c => c.key.ToString(CultureInfo.InvariantCulture) + ":" + (c.ascending ? "1" : "0")));

        public int activeFilters() => filters.Count(f => f.values.Count > 0);

        // Shows the albums that have one of the values chosen in each filter, in the sort's order.
        public void apply()
        {
            IEnumerable<Album> shown = all.Where(a => filters.All(f => f.values.Count == 0 || f.values.Contains(text(a, f.key))));
            // Strings compare ignoring case in the current culture; other values compare through
            // IComparable, against the same key's value of another album.
            Comparer<object> comparer = Comparer<object>.Create((x, y) => x is string s ? string.Compare(s, (string)y, StringComparison.CurrentCultureIgnoreCase) : ((IComparable)x).CompareTo(y));
            IOrderedEnumerable<Album> ordered = null;
            // The first criterion orders the albums, and each later one only breaks the ties left
            // before it.
            foreach ((int key, bool ascending) in sort)
            {
                ordered = ordered == null ? (ascending ? shown.OrderBy(a => value(a, key), comparer) : shown.OrderByDescending(a => value(a, key), comparer))
                    : (ascending ? ordered.ThenBy(a => value(a, key), comparer) : ordered.ThenByDescending(a => value(a, key), comparer));
            }
            // With no criteria, the albums keep their order in all.
            List<Album> list = (ordered ?? shown).ToList();
            // The new order is built before the list is cleared and refilled.
            Clear();
            AddRange(list);
            groupKeys.Clear();
            // Sections need a first criterion, so with grouping on but no criteria the grid shows
            // none.
            groupSizes = grouped && sort.Count > 0 ? new List<ulong>() : null;
            if (groupSizes == null) return;
            // A section holds the albums next to one another whose first criterion sorts alike; its key is the first one's value.
            foreach (Album a in list)
            {
                string key = text(a, sort[0].key);
                // For example, artists "abba", "ABBA", "Beck" give sizes [2, 1] and keys "abba",
                // "abba", "Beck".
                bool same = groupKeys.Count > 0 && string.Compare(key, groupKeys[groupKeys.Count - 1], StringComparison.CurrentCultureIgnoreCase) == 0;
                groupKeys.Add(same ? groupKeys[groupKeys.Count - 1] : key);
                if (same) groupSizes[groupSizes.Count - 1]++;
                else groupSizes.Add(1);
            }
        }

        // The section key of the album at this index; null when the grid shows no sections.
        public string groupKey(int index) => index < groupKeys.Count ? groupKeys[index] : null;

        // The index letters of the albums in their order: by artist in the library, by title elsewhere.
        public List<ClrIndexLetter> indexLetters(AlbumsListView.Type type) => LibraryPages.indexLetters(this.Select(a => type == AlbumsListView.Type.localLibrary ? a.artist : a.title).ToList());

        // The grid shows its albums again.
        public static void refresh(AlbumsListController* page)
        {
            AlbumsListView v = page->view();
            // A new collection over the page, so the view rebuilds from the album list as it now
            // stands.
            v.Albums = new AlbumsCollection(page);
            v.TotalAlbums = page->albums().Count;
            v.IsEmpty = v.TotalAlbums == 0;
            // The page's albums must be an AlbumsShown, or these casts throw.
            v.GroupsSizes = ((AlbumsShown)page->albums()).groupSizes;
            v.ShowGroups = v.GroupsSizes != null;
            v.IndexLetters = ((AlbumsShown)page->albums()).indexLetters(v.ViewType);
            foreach (string n in new[] { "ShowGroups", "GroupsSizes", "Albums", "TotalAlbums", "IsEmpty", "IndexLetters" }) v.NotifyPropertyChanged(n);
        }
    }

    // The sort editor of an album grid: the criteria order the grid, the grouping option shows it in sections by the
    // first criterion; save keeps both for the album grids, revert goes back to the saved ones.
    public unsafe struct SortEditor
    {
        GCHandle m_view;
        AlbumsListController* m_page;
        LibraryDatabase* m_db;
        LorrovanControllerImpl* m_owner;

        public static SortEditor* Create(LorrovanControllerImpl* owner, LibraryDatabase* db, AlbumsListController* page)
        {
            SortEditor* e = (SortEditor*)NativeMemory.AllocZeroed((nuint)sizeof(SortEditor));
            e->m_owner = owner;
            e->m_db = db;
            e->m_page = page;
            e->m_view = GCHandle.Alloc(new SortEditorView(e)
            {
                CategoryTitle = page->view().ViewTitle,
                SelectableCriterias = new Collection<string>(AlbumsShown.Keys.Select(LibraryPages.text).ToList()),
                SortTableEnabled = true,
                HasGroupingOption = true,
                GroupingOptionTitle = LibraryPages.text("SettingsSortAlbumsGroupTitle")
            });
            e->showCriteria();
            return e;
        }

        public static void Delete(SortEditor* e)
        {
            e->view().close();
            e->m_view.Free();
            NativeMemory.Free(e);
        }

        public SortEditorView view() => (SortEditorView)m_view.Target;

        /// <summary>
        /// The page's list is the one the grid shows, so changes made through it reach the grid.
        /// </summary>
        AlbumsShown shown() => (AlbumsShown)m_page->albums();

        /// <summary>
        /// The live sort list, not a copy: the methods below change it in place and then call
        /// changed.
        /// </summary>
        List<(int key, bool ascending)> criteria() => shown().sort;

        string saved() => m_db->setting("AlbumsSort", "");

        void showCriteria()
        {
            SortEditorView v = view();
            List<(int key, bool ascending)> sort = criteria();
            // In the view, Ascending is 0 for ascending and 1 for descending; items are numbered
            // from 1.
            v.SortItems = new Collection<SortEditorView.SortItem>(sort.Select((c, i) => new SortEditorView.SortItem { Index = (i + 1).ToString(CultureInfo.CurrentUICulture), Criteria = c.key, Ascending = c.ascending ? 0 : 1 }).ToList());
            v.HasSingleCriteria = sort.Count == 1;
            v.GroupingOption = shown().grouped;
            // The view shows unsaved changes when the text form differs from the saved
            // "AlbumsSort", or the grouping from "AlbumsGrouping"; for example, adding artist to a
            // saved "2:0" gives "2:0;0:1", so true.
            v.HasUnsavedChanges = AlbumsShown.sortText(sort) != saved() || shown().grouped != m_db->setting("AlbumsGrouping", false);
            foreach (string n in new[] { "SortItems", "HasSingleCriteria", "GroupingOption", "HasUnsavedChanges" }) v.NotifyPropertyChanged(n);
        }

        // The grid follows the criteria.
        void changed()
        {
            // The order matters: the list is rebuilt first, then the grid is refreshed from it,
            // then the editor is redrawn with the new unsaved state.
            shown().apply();
            AlbumsShown.refresh(m_page);
            showCriteria();
        }

        public void updateCriteria(ulong index, ulong key)
        {
            // Indexes arrive as ulong, so this one check against the count rejects every index
            // outside the list.
            if (index >= (ulong)criteria().Count) return;
            // The key is taken as given; a key past the last field sorts by label through value's
            // default case.
            criteria()[(int)index] = ((int)key, criteria()[(int)index].ascending);
            changed();
        }

        public void updateAscending(ulong index, bool ascending)
        {
            if (index >= (ulong)criteria().Count) return;
            criteria()[(int)index] = (criteria()[(int)index].key, ascending);
            changed();
        }

        public void addCriteria(ulong key)
        {
            // A new criterion goes last and ascending, so it only breaks the ties left by the
            // others.
            criteria().Add(((int)key, true));
            changed();
        }

        public void removeCriteriaAt(ulong index)
        {
            if (index >= (ulong)criteria().Count) return;
            criteria().RemoveAt((int)index);
            changed();
        }

        // A criterion dragged onto another takes its place.
        public bool moveCriteria(int from, int to)
        {
            List<(int key, bool ascending)> sort = criteria();
            // Returns false without any change for an index out of range or a move onto itself.
            if (from < 0 || to < 0 || from >= sort.Count || to >= sort.Count || from == to) return false;
            (int key, bool ascending) moved = sort[from];
            // For example, [A, B, C] moved from 0 to 2 gives [B, C, A]; moved from 2 to 0 it gives
            // [C, A, B].
            sort.RemoveAt(from);
            sort.Insert(to, moved);
            changed();
            return true;
        }

        public void updateGrouping(bool grouped)
        {
            shown().grouped = grouped;
            changed();
        }

        public void saveChanges()
        {
            // Only saving writes to the database; every other edit changes just the open grid.
            m_db->setSetting("AlbumsSort", AlbumsShown.sortText(criteria()));
            m_db->setSetting("AlbumsGrouping", shown().grouped);
            // Redrawn so that HasUnsavedChanges turns off; the grid already shows these criteria,
            // so nothing is applied again.
            showCriteria();
        }

        public void revertChanges()
        {
            // Replaces the list object, so criteria() returns the saved list from now on.
            shown().sort = AlbumsShown.parseSort(saved());
            shown().grouped = m_db->setting("AlbumsGrouping", false);
            changed();
        }

        public void requestClose()
        {
            if (m_owner != null) m_owner->setSortEditorOpen(false);
        }
    }

    // The filters editor of an album grid: each filter keeps the albums with one of the values chosen for its field.
    public unsafe struct FiltersEditor
    {
        GCHandle m_view;
        AlbumsListController* m_page;
        LorrovanControllerImpl* m_owner;

        public static FiltersEditor* Create(LorrovanControllerImpl* owner, AlbumsListController* page)
        {
            FiltersEditor* e = (FiltersEditor*)NativeMemory.AllocZeroed((nuint)sizeof(FiltersEditor));
            e->m_owner = owner;
            e->m_page = page;
            e->m_view = GCHandle.Alloc(new FiltersEditorView(e));
            // The editor never opens empty: with no filters it adds one, and adding also redraws
            // it.
            if (e->shown().filters.Count == 0) e->addFilter();
            else e->showFilters();
            return e;
        }

        public static void Delete(FiltersEditor* e)
        {
            e->view().close();
            e->m_view.Free();
            NativeMemory.Free(e);
        }

        public FiltersEditorView view() => (FiltersEditorView)m_view.Target;

        AlbumsShown shown() => (AlbumsShown)m_page->albums();

        void showFilters()
        {
            FiltersEditorView v = view();
            AlbumsShown albums = shown();
            Collection<string> names = new Collection<string>(AlbumsShown.Keys.Select(LibraryPages.text).ToList());
            // The editor's filters are rebuilt from the grid's filters on every change.
            v.Filters.Clear();
            foreach (AlbumsShown.Filter f in albums.filters)
            {
                // Each filter starts with the all line, which is selected when no value is chosen.
                ObservableCollection<FiltersEditorView.Filter.Value> values = new ObservableCollection<FiltersEditorView.Filter.Value>
                {
                    new FiltersEditorView.Filter.Value { Name = LibraryPages.text("FiltersAllValues"), Selected = f.values.Count == 0, isAllLine = true }
                };
                // Values come from every album the grid was opened with, not only the shown ones,
                // so a value hidden by another filter can still be chosen; empty texts are
                // dropped, duplicates merged and the rest sorted ignoring case.
                foreach (string value in albums.all.Select(a => AlbumsShown.text(a, f.key)).Where(x => !string.IsNullOrEmpty(x)).Distinct().OrderBy(x => x, StringComparer.CurrentCultureIgnoreCase))
                    values.Add(new FiltersEditorView.Filter.Value { id = value, Name = value, Selected = f.values.Contains(value) });
                // FilterTitle is read from names by the filter's key, which changeCriteria and
                // addFilter keep inside Keys.
                v.Filters.Add(new FiltersEditorView.Filter
                {
                    Index = (v.Filters.Count + 1).ToString(CultureInfo.CurrentUICulture), SelectableCriteriaNames = names, CriteriaNameIndex = f.key,
                    FilterTitle = names[f.key], Values = values
                });
            }
            v.HasSingleFilter = v.Filters.Count == 1;
            v.NotifyPropertyChanged("HasSingleFilter");
        }

        void changed()
        {
            shown().apply();
            AlbumsShown.refresh(m_page);
            showFilters();
            // When there is an owner, it is asked to show the editors again after the grid and the
            // editor are updated.
            if (m_owner != null) m_owner->showEditors();
        }

        // A new filter on the first field no other filter uses.
        public void addFilter()
        {
            List<AlbumsShown.Filter> filters = shown().filters;
            // For example, filters on artist and year give key 1, the title; with all five keys in
            // use, FirstOrDefault gives 0 and a second artist filter is added.
            int key = Enumerable.Range(0, AlbumsShown.Keys.Length).FirstOrDefault(k => filters.All(f => f.key != k));
            filters.Add(new AlbumsShown.Filter { key = key });
            changed();
        }

        public void changeCriteria(int index, int key)
        {
            // An index or key out of range is ignored and nothing changes.
            if (index < 0 || index >= shown().filters.Count || key < 0 || key >= AlbumsShown.Keys.Length) return;
            // A fresh filter replaces the old one, so values chosen for the previous field are
            // dropped.
            shown().filters[index] = new AlbumsShown.Filter { key = key };
            changed();
        }

        // Choosing the "all" line clears the filter's values.
        public void selectValue(int index, string value, bool selected)
        {
            if (index < 0 || index >= shown().filters.Count) return;
            HashSet<string> values = shown().filters[index].values;
            // A null value clears every chosen value, which turns the filter off; adding a value
            // already chosen or removing one not chosen leaves the set as it was.
            if (value == null) values.Clear();
            else if (selected) values.Add(value);
            else values.Remove(value);
            changed();
        }

        public void removeFilter(ulong index)
        {
            // The ulong index is checked against the count, so any index past the list is ignored.
            if (index >= (ulong)shown().filters.Count) return;
            shown().filters.RemoveAt((int)index);
            changed();
        }

        public void requestClose()
        {
            if (m_owner != null) m_owner->setFiltersEditorOpen(false);
        }
    }
}

namespace Lorrovan.Controller
{
    // The sort and filters editors' views call their editors through these.
    public static unsafe class Editors
    {
        /// <summary>
        /// Each entry takes the editor's pointer and forwards the call unchanged; indexes stay
        /// ulong until the editor's own bounds checks.
        /// </summary>
        public static void SortEditor_request_close(Editor.SortEditor* e) { e->requestClose(); }
        public static void SortEditor_updateCriteria(Editor.SortEditor* e, ulong index, ulong criteria) { e->updateCriteria(index, criteria); }
        public static void SortEditor_updateAscending(Editor.SortEditor* e, ulong index, bool ascending) { e->updateAscending(index, ascending); }
        public static void SortEditor_add_criteria(Editor.SortEditor* e, ulong criteria) { e->addCriteria(criteria); }
        public static void SortEditor_removeCriteria_at(Editor.SortEditor* e, ulong index) { e->removeCriteriaAt(index); }
        public static void SortEditor_save_changes(Editor.SortEditor* e) { e->saveChanges(); }
        public static void SortEditor_revert_changes(Editor.SortEditor* e) { e->revertChanges(); }
        // The album grids have nothing to bake and no sort option (CanBake and HasSortOption stay off).
        public static void SortEditor_bake(Editor.SortEditor* e) { }
        public static void SortEditor_update_sort_option(Editor.SortEditor* e, bool value) { }
        public static void SortEditor_update_grouping(Editor.SortEditor* e, bool value) { e->updateGrouping(value); }
        public static void FiltersEditor_request_close(Editor.FiltersEditor* e) { e->requestClose(); }
        /// <summary>
        /// Removing a filter shows the grid again with the remaining filters.
        /// </summary>
        public static void FiltersEditor_remove_filter(Editor.FiltersEditor* e, ulong index) { e->removeFilter(index); }
    }
}
