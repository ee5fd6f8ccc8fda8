using Lorrovan.Controller;
using Lorrovan.Controller.SourceList;
using Lorrovan.Controller.Stack;

// Calls of View.MainStackView and View.SourceListView into their controllers.
public static unsafe partial class Module1
{
    public static void dit(MainStackController* c) { c->goBack(1); }
    public static void diu(MainStackController* c, double zoom, bool fromCore) { c->zoom(zoom, fromCore); }
    public static void cxi(MainStackController* c) { c->zoomIn(); }
    public static void cxj(MainStackController* c) { c->zoomOut(); }
    public static void dje(MainStackController* c) { c->openAlbumBooklet(); }
    public static void djc(MainStackController* c, bool shuffled) { c->playAll(shuffled); }
    public static void djd(MainStackController* c) { c->toggleShufflePlayback(); }
    public static void djf(MainStackController* c, bool favorite) { c->setFavorite(favorite); }
    public static void div(MainStackController* c, VignettesViewType type, bool fromCore) { c->setShowVignettes(type, fromCore); }
    public static void diz(MainStackController* c, uint sourceId, bool isActive) { c->switchSearchSource(sourceId, isActive); }
    public static void djg(MainStackController* c) { c->toolbarAction0(); }
    public static void djh(MainStackController* c) { c->toolbarAction1(); }
    public static void dji(MainStackController* c) { c->toolbarAction2(); }
    public static void diw(MainStackController* c, bool open) { c->setRulesEditorOpen(open); }
    public static void dix(MainStackController* c, bool open) { c->setFiltersEditorOpen(open); }
    public static void diy(MainStackController* c, bool open) { c->setSortEditorOpen(open); }
    public static void cjh(MainStackController* c, bool fromCore) { c->startEditingHeaderMetadata(fromCore); }
    public static void dja(MainStackController* c) { c->commitAndSaveMetadataChanges(); }
    public static void cxn(MainStackController* c, bool open) { c->openTracksMetadataEditor(open); }

    public static void dlb(SourceListController* c) { c->showSettings(); }
}
