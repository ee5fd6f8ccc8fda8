using Lorrovan.Controller.Item;
using Lorrovan.Data;

// Calls of View.GlobalSearchView into its controller, and the copy and release of its NativeVector.
public static unsafe partial class Module1
{
    public static void diq(GlobalSearchController* c, ObjectType type, bool composers) { c->showAll(type, composers); }
    public static void dir(GlobalSearchController* c, bool podcasts) { c->showAll(podcasts ? GlobalSearchController.CollectionId.Podcasts : GlobalSearchController.CollectionId.Radios); }

    internal static void cqc(NativeVector* self, NativeVector* other) { *self = *other; }
    internal static void cqg(NativeVector* self) { *self = default; }
}
