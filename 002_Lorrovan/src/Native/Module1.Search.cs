using Lorrovan.Controller.Item;
using Lorrovan.Data;

// Calls of View.GlobalSearchView into its controller, and the copy and release of its NativeVector.
public static unsafe partial class Module1
{
    public static void showAll(GlobalSearchController* c, ObjectType type, bool composers) { c->showAll(type, composers); }
    /// <summary>
    /// Podcasts and radios share one call: the flag picks which of the two collections opens.
    /// </summary>
    public static void showAllPodcastsOrRadios(GlobalSearchController* c, bool podcasts) { c->showAll(podcasts ? GlobalSearchController.CollectionId.Podcasts : GlobalSearchController.CollectionId.Radios); }

    /// <summary>
    /// Assignment copies the struct's fields; anything those fields point to is shared, not
    /// duplicated.
    /// </summary>
    internal static void copyNativeVector(NativeVector* self, NativeVector* other) { *self = *other; }
    internal static void releaseNativeVector(NativeVector* self) { *self = default; }
}
