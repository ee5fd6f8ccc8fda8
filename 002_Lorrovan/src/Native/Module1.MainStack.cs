/*
 * Thin forwarders from the main stack and source list views into their controllers. Each takes a
 * raw controller pointer and makes one call with the arguments it got, keeping no state of its
 * own. The one exception is goBack, which always passes the controller a fixed argument of 1.
 */
using Lorrovan.Controller;
using Lorrovan.Controller.SourceList;
using Lorrovan.Controller.Stack;

// Calls of View.MainStackView and View.SourceListView into their controllers.
public static unsafe partial class Module1
{
    /// <summary>
    /// The view's back action carries no count of its own, so the controller receives the fixed
    /// value 1.
    /// </summary>
    public static void goBack(MainStackController* c) { c->goBack(1); }
    public static void zoom(MainStackController* c, double zoom, bool fromCore) { c->zoom(zoom, fromCore); }
    public static void zoomIn(MainStackController* c) { c->zoomIn(); }
    public static void zoomOut(MainStackController* c) { c->zoomOut(); }
    public static void openAlbumBooklet(MainStackController* c) { c->openAlbumBooklet(); }
    public static void playAll(MainStackController* c, bool shuffled) { c->playAll(shuffled); }
    public static void toggleShufflePlayback(MainStackController* c) { c->toggleShufflePlayback(); }
    public static void setFavorite(MainStackController* c, bool favorite) { c->setFavorite(favorite); }
    /// <summary>
    /// fromCore is passed on unchanged for the controller to act on, here as in zoom and
    /// startEditingHeaderMetadata.
    /// </summary>
    public static void setShowVignettes(MainStackController* c, VignettesViewType type, bool fromCore) { c->setShowVignettes(type, fromCore); }
    public static void switchSearchSource(MainStackController* c, uint sourceId, bool isActive) { c->switchSearchSource(sourceId, isActive); }
    /// <summary>
    /// Three separate entry points, one per toolbar slot index, each with no argument.
    /// </summary>
    public static void toolbarAction0(MainStackController* c) { c->toolbarAction0(); }
    public static void toolbarAction1(MainStackController* c) { c->toolbarAction1(); }
    public static void toolbarAction2(MainStackController* c) { c->toolbarAction2(); }
    public static void setRulesEditorOpen(MainStackController* c, bool open) { c->setRulesEditorOpen(open); }
    public static void setFiltersEditorOpen(MainStackController* c, bool open) { c->setFiltersEditorOpen(open); }
    public static void setSortEditorOpen(MainStackController* c, bool open) { c->setSortEditorOpen(open); }
    public static void startEditingHeaderMetadata(MainStackController* c, bool fromCore) { c->startEditingHeaderMetadata(fromCore); }
    public static void commitAndSaveMetadataChanges(MainStackController* c) { c->commitAndSaveMetadataChanges(); }
    public static void openTracksMetadataEditor(MainStackController* c, bool open) { c->openTracksMetadataEditor(open); }

    /// <summary>
    /// The only call here into SourceListController.
    /// </summary>
    public static void showSettings(SourceListController* c) { c->showSettings(); }
}
