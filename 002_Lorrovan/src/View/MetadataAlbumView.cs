/*
 * Adds album-only fields to MetadataView: the album artists list with a flag telling whether it
 * was edited, plus the caption and enabled state of the ComputeRg button. All are plain get/set
 * pairs that raise no change events.
 */
using System.Collections.ObjectModel; // For Collection<string>

namespace Lorrovan.View
{
    public partial class MetadataAlbumView : MetadataView
    {
        // <!-- for albums -->
        private Collection<MetadataValue> albumArtists;
        /// <summary>
        /// Kept separately from AlbumArtists and only changed through its own setter; nothing here
        /// sets it when the list changes.
        /// </summary>
        private bool albumArtistsChanged;
        private string computeRgButtonTitle;
        private bool computeRgButtonEnabled;

        // <!-- for albums -->
        public Collection<MetadataValue> AlbumArtists { get => albumArtists; set => albumArtists = value; }

        public bool AlbumArtistsChanged { get => albumArtistsChanged; set => albumArtistsChanged = value; }

        public string ComputeRgButtonTitle { get => computeRgButtonTitle; set => computeRgButtonTitle = value; }

        public bool ComputeRgButtonEnabled { get => computeRgButtonEnabled; set => computeRgButtonEnabled = value; }
    }
}
