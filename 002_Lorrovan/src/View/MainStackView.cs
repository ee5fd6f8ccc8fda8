/*
 * Holds the header and toolbar state of a stack view as bindable properties, and passes the header
 * and toolbar actions to a native stack controller through Module1. Each property setter only
 * stores its value; bindings see the change only after NotifyPropertyChanged is called with that
 * property's name, so several fields can be set and then announced together. Each action method
 * reads the controller pointer once into a local and does nothing when it is null. Otherwise it
 * calls the matching Module1 function (two of them first check the edit mode) and then keeps this
 * object alive until that call has returned. After close() clears the pointer, every action
 * becomes a no-op.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Lorrovan.Data;

namespace Lorrovan.View
{
	public partial class MainStackView : INotifyPropertyChanged
	{
		// general properties
		bool m_HasAViewExpanded = false;
		/// <summary>
		/// Backing fields for the properties below. Assigning any of them raises no change event,
		/// so a binding sees a new value only after NotifyPropertyChanged names the property.
		/// </summary>
		bool m_HasAllButOneWithContent = false;
		bool m_IsTreeAndDetailView = false;
		bool m_IsLoading = false;

		bool m_ToolbarCanSetSort = false;
		string m_SortFirstCriteria = null;
		bool m_SortFirstAscending = false;
		/// <summary>
		/// Starts as Visible, and HeaderVisible has no setter in this class, so this value only
		/// changes when the field itself is assigned.
		/// </summary>
		Visibility m_HeaderVisible = Visibility.Visible;
		bool m_HeaderScrolledOut = false;
		int m_HeaderImageCornerRadius = 0;
		string m_HeaderTitle = null;
		bool m_HeaderIsAlbum = false;
		bool m_HeaderIsArtist = false;
		bool m_HeaderIsPlaylist = false;
		int m_HeaderObjectSource = 0;
		/// <summary>
		/// Nullable, so null is a separate state from every service number; HeaderStreamingService
		/// returns it unchanged.
		/// </summary>
		int? m_HeaderStreamingService = null;
		string m_HeaderTitleSortAs = null;
		bool m_HeaderCanChangeImage = false;
		bool m_HeaderImageCanBeDeleted = false;
		bool m_HeaderInEditMode = false;
		bool m_HeaderCanEditMetadata = false;
		/// <summary>
		/// commitAndSaveMetadataChanges sets this to an empty string just before the native save
		/// starts.
		/// </summary>
		string m_HeaderMetadataSaving = null;

		BitmapSource m_HeaderImage = null;
		bool m_HeaderAlbumIsPreRelease = false;
		bool m_HeaderHasNoImage = false;
		Stretch m_HeaderImageStretch = Stretch.None;
		string m_HeaderPlayFromStreaming = null;
		string m_HeaderDescription = null;
		/// <summary>
		/// Starts at the enum's zero value.
		/// </summary>
		ClrPlaylist.Type m_HeaderPlaylistType = default(ClrPlaylist.Type);
		ClrItem m_HeaderAlbumComposer = null;
		string m_HeaderAlbumReleaseDate = null;
		/// <summary>
		/// Collection&lt;T&gt; raises no change notifications of its own, so items added or removed
		/// in place are not announced to bindings.
		/// </summary>
		Collection<ClrItem> m_HeaderAlbumArtists = null;
		string m_HeaderAlbumLabel = null;
		bool m_HeaderAlbumIsHiRes = false;
		bool m_HeaderAlbumIsMqa = false;
		string m_HeaderAlbumTechSpecs = null;

		bool m_ShowToolbar = false;
		bool m_ShowToolbarExt = false;

		bool m_ToolbarHasGoToPreviousButton = false;
		bool m_PlaybackIsShuffling = false;

		bool m_ToolbarCanPlayAll = false;
		bool m_ToolbarCanPlayShuffle = false;
		bool m_ToolbarCanSetFavorite = false;
		bool m_ToolbarIsFavorite = false;
		string m_ToolbarDurationInfo = null;
		bool m_ToolbarHasBooklet = false;
		bool m_ToolbarHasRating = false;

		bool m_ToolbarCanZoom = false;
		double m_ToolbarZoomValue = 0.0;
		bool m_ToolbarCanSetRules = false;
		bool m_ToolbarSetRulesOpen = false;
		bool m_ToolbarCanSetFilter = false;
		string m_ToolbarNbActiveFilters = null;
		bool m_ToolbarSetFilterOpen = false;
		bool m_ToolbarSetSortOpen = false;
		bool m_ToolbarCanToggleVignettes = false;
		bool m_ToolbarSetShowVignettes = false;
		bool m_ToolbarCanOpenMetadataEditor = false;
		bool m_ToolbarSetMetadataOpen = false;
		bool m_ToolbarMetadataButtonEnabled = false;

		bool m_ToolbarIsNormal = false;
		bool m_ToolbarIsSearch = false;
		/// <summary>
		/// Like the other collections here, this raises no notifications when its items change.
		/// </summary>
		Collection<ToolbarSearchSource> m_ToolbarSearchSources = null;

		bool m_ToolbarIsLight = false;

		bool m_ToolbarPlayQueueOpen = false;
		string m_ToolbarPlayQueueRemainingTracks = null;

		string m_ToolbarShowPlaylistNavTitle = null;
		bool m_ToolbarShowPlaylistNavActive = false;
		string m_ToolbarButton1Title = null;
		bool m_ToolbarButton1Active = false;
		string m_ToolbarButton2Title = null;

		/// <summary>
		/// Public, static and writable, so one value is shared by every MainStackView and changing
		/// it affects all of them.
		/// </summary>
		public static double ToolbarExtHeight = 232.0;

		/// <summary>
		/// StackViews returns and replaces this same reference; it never copies it.
		/// </summary>
		Collection<MainStackItemView> m_StackViews;

		/// <summary>
		/// Public delegate field assigned from outside; it stays null until something sets it.
		/// </summary>
		public VoidDelegate StartEditingTitle;

		// observer

		unsafe Controller.Stack.MainStackController* m_controller;

		/// <summary>
		/// Stores the native controller pointer and takes no ownership of it, because nothing here
		/// frees it. close() must run before the controller goes away, so that later actions see
		/// null and not a stale pointer.
		/// </summary>
		public unsafe MainStackView(Controller.Stack.MainStackController* ctrl)
		{
			m_controller = ctrl;
		}
		
		/// <summary>
		/// Only the pointer is cleared. Properties and the change event still work, but every
		/// action method returns without calling the controller.
		/// </summary>
		public unsafe void close()
		{
			m_controller = null;
		}

		public bool HasAViewExpanded
		{
			get
			{
				return m_HasAViewExpanded;
			}
			set
			{
				m_HasAViewExpanded = value;
			}
		}
		public bool HasAllButOneWithContent
		{
			get
			{
				return m_HasAllButOneWithContent;
			}
			set
			{
				m_HasAllButOneWithContent = value;
			}
		}
		public bool IsTreeAndDetailView
		{
			get
			{
				return m_IsTreeAndDetailView;
			}
			set
			{
				m_IsTreeAndDetailView = value;
			}
		}
		public bool IsLoading
		{
			get
			{
				return m_IsLoading;
			}
			set
			{
				m_IsLoading = value;
			}
		}
		public bool ToolbarCanSetSort
		{
			get
			{
				return m_ToolbarCanSetSort;
			}
			set
			{
				m_ToolbarCanSetSort = value;
			}
		}
		public string SortFirstCriteria
		{
			get
			{
				return m_SortFirstCriteria;
			}
			set
			{
				m_SortFirstCriteria = value;
			}
		}
		public bool SortFirstAscending
		{
			get
			{
				return m_SortFirstAscending;
			}
			set
			{
				m_SortFirstAscending = value;
			}
		}
		/// <summary>
		/// Read-only: its backing field starts as Visible and has no public setter.
		/// </summary>
		public Visibility HeaderVisible
		{
			get
			{
				return m_HeaderVisible;
			}
		}
		public bool HeaderScrolledOut
		{
			get
			{
				return m_HeaderScrolledOut;
			}
			set
			{
				m_HeaderScrolledOut = value;
			}
		}
		public int HeaderImageCornerRadius
		{
			get
			{
				return m_HeaderImageCornerRadius;
			}
			set
			{
				m_HeaderImageCornerRadius = value;
			}
		}
		public string HeaderTitle
		{
			get
			{
				return m_HeaderTitle;
			}
			set
			{
				m_HeaderTitle = value;
			}
		}
		public bool HeaderIsAlbum
		{
			get
			{
				return m_HeaderIsAlbum;
			}
			set
			{
				m_HeaderIsAlbum = value;
			}
		}
		public bool HeaderIsArtist
		{
			get
			{
				return m_HeaderIsArtist;
			}
			set
			{
				m_HeaderIsArtist = value;
			}
		}
		public bool HeaderIsPlaylist
		{
			get
			{
				return m_HeaderIsPlaylist;
			}
			set
			{
				m_HeaderIsPlaylist = value;
			}
		}
		public int HeaderObjectSource
		{
			get
			{
				return m_HeaderObjectSource;
			}
			set
			{
				m_HeaderObjectSource = value;
			}
		}
		public int? HeaderStreamingService
		{
			get
			{
				return m_HeaderStreamingService;
			}
			set
			{
				m_HeaderStreamingService = value;
			}
		}
		public string HeaderTitleSortAs
		{
			get
			{
				return m_HeaderTitleSortAs;
			}
			set
			{
				m_HeaderTitleSortAs = value;
			}
		}
		public bool HeaderCanChangeImage
		{
			get
			{
				return m_HeaderCanChangeImage;
			}
			set
			{
				m_HeaderCanChangeImage = value;
			}
		}
		public bool HeaderImageCanBeDeleted
		{
			get
			{
				return m_HeaderImageCanBeDeleted;
			}
			set
			{
				m_HeaderImageCanBeDeleted = value;
			}
		}
		public bool HeaderInEditMode
		{
			get
			{
				return m_HeaderInEditMode;
			}
			set
			{
				m_HeaderInEditMode = value;
			}
		}
		public bool HeaderCanEditMetadata
		{
			get
			{
				return m_HeaderCanEditMetadata;
			}
			set
			{
				m_HeaderCanEditMetadata = value;
			}
		}
		public string HeaderMetadataSaving
		{
			get
			{
				return m_HeaderMetadataSaving;
			}
			set
			{
				m_HeaderMetadataSaving = value;
			}
		}
		/// <summary>
		/// Asks the controller to enter header edit mode only while HeaderInEditMode is false, so a
		/// repeated request during editing is ignored. The false argument is passed as given.
		/// </summary>
		public unsafe void startEditingHeaderMetadata()
		{
			// Reading the field once means the value that passed the null test is the same value
			// that is passed on, even if close() runs in between.
			var ctrl = m_controller;
			if (ctrl != null)
			{
				if (!m_HeaderInEditMode)
				{
					Module1.startEditingHeaderMetadata(ctrl, false);
				}
				// Keeps this view from being collected until after the native call has returned.
				// It runs even when the call was skipped.
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Works only while in edit mode. Outside edit mode, or after close(), nothing happens and
		/// HeaderMetadataSaving is left unchanged.
		/// </summary>
		public unsafe void commitAndSaveMetadataChanges()
		{
			var ctrl = m_controller;
			if (ctrl != null && m_HeaderInEditMode)
			{
				// The saving state is set and announced before the native commit runs, so bindings
				// get it first. This is the only setter path here that raises its own
				// notification.
				m_HeaderMetadataSaving = "";
				raise_PropertyChanged(this, new PropertyChangedEventArgs("HeaderMetadataSaving"));
				Module1.commitAndSaveMetadataChanges(ctrl);
				GC.KeepAlive(this);
			}
		}
		
		public BitmapSource HeaderImage
		{
			get
			{
				return m_HeaderImage;
			}
			set
			{
				m_HeaderImage = value;
			}
		}
		public bool HeaderAlbumIsPreRelease
		{
			get
			{
				return m_HeaderAlbumIsPreRelease;
			}
			set
			{
				m_HeaderAlbumIsPreRelease = value;
			}
		}
		public bool HeaderHasNoImage
		{
			get
			{
				return m_HeaderHasNoImage;
			}
			set
			{
				m_HeaderHasNoImage = value;
			}
		}
		/// <summary>
		/// Read-only and starts as Stretch.None, which in WPF draws the image at its natural size
		/// without scaling it.
		/// </summary>
		public Stretch HeaderImageStretch
		{
			get
			{
				return m_HeaderImageStretch;
			}
		}
		public string HeaderPlayFromStreaming
		{
			get
			{
				return m_HeaderPlayFromStreaming;
			}
			set
			{
				m_HeaderPlayFromStreaming = value;
			}
		}
		public string HeaderDescription
		{
			get
			{
				return m_HeaderDescription;
			}
			set
			{
				m_HeaderDescription = value;
			}
		}
		public ClrPlaylist.Type HeaderPlaylistType
		{
			get
			{
				return m_HeaderPlaylistType;
			}
			set
			{
				m_HeaderPlaylistType = value;
			}
		}
		public ClrItem HeaderAlbumComposer
		{
			get
			{
				return m_HeaderAlbumComposer;
			}
			set
			{
				m_HeaderAlbumComposer = value;
			}
		}
		public string HeaderAlbumReleaseDate
		{
			get
			{
				return m_HeaderAlbumReleaseDate;
			}
			set
			{
				m_HeaderAlbumReleaseDate = value;
			}
		}
		public Collection<ClrItem> HeaderAlbumArtists
		{
			get
			{
				return m_HeaderAlbumArtists;
			}
			set
			{
				m_HeaderAlbumArtists = value;
			}
		}
		public string HeaderAlbumLabel
		{
			get
			{
				return m_HeaderAlbumLabel;
			}
			set
			{
				m_HeaderAlbumLabel = value;
			}
		}
		public bool HeaderAlbumIsHiRes
		{
			get
			{
				return m_HeaderAlbumIsHiRes;
			}
			set
			{
				m_HeaderAlbumIsHiRes = value;
			}
		}
		public bool HeaderAlbumIsMqa
		{
			get
			{
				return m_HeaderAlbumIsMqa;
			}
			set
			{
				m_HeaderAlbumIsMqa = value;
			}
		}
		public string HeaderAlbumTechSpecs
		{
			get
			{
				return m_HeaderAlbumTechSpecs;
			}
			set
			{
				m_HeaderAlbumTechSpecs = value;
			}
		}
		public bool ShowToolbar
		{
			get
			{
				return m_ShowToolbar;
			}
			set
			{
				m_ShowToolbar = value;
			}
		}
		public bool ShowToolbarExt
		{
			get
			{
				return m_ShowToolbarExt;
			}
			set
			{
				m_ShowToolbarExt = value;
			}
		}
		public bool ToolbarHasGoToPreviousButton
		{
			get
			{
				return m_ToolbarHasGoToPreviousButton;
			}
			set
			{
				m_ToolbarHasGoToPreviousButton = value;
			}
		}
		/// <summary>
		/// Sends a back navigation to the controller. ToolbarHasGoToPreviousButton is not consulted
		/// here.
		/// </summary>
		public unsafe void navGoToPrevious()
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				Module1.goBack(ctrl);
				GC.KeepAlive(this);
			}
		}

		public bool PlaybackIsShuffling
		{
			get
			{
				return m_PlaybackIsShuffling;
			}
			set
			{
				m_PlaybackIsShuffling = value;
			}
		}

		public bool ToolbarCanPlayAll
		{
			get
			{
				return m_ToolbarCanPlayAll;
			}
			set
			{
				m_ToolbarCanPlayAll = value;
			}
		}
		public bool ToolbarCanPlayShuffle
		{
			get
			{
				return m_ToolbarCanPlayShuffle;
			}
			set
			{
				m_ToolbarCanPlayShuffle = value;
			}
		}
		/// <summary>
		/// Only asks the controller to toggle. PlaybackIsShuffling is not changed here and changes
		/// only when it is set and notified.
		/// </summary>
		public unsafe void toggleShufflePlayback()
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				Module1.toggleShufflePlayback(ctrl);
				GC.KeepAlive(this);
			}
		}

		public bool ToolbarCanSetFavorite
		{
			get
			{
				return m_ToolbarCanSetFavorite;
			}
			set
			{
				m_ToolbarCanSetFavorite = value;
			}
		}
		public bool ToolbarIsFavorite
		{
			get
			{
				return m_ToolbarIsFavorite;
			}
			set
			{
				m_ToolbarIsFavorite = value;
			}
		}
		public string ToolbarDurationInfo
		{
			get
			{
				return m_ToolbarDurationInfo;
			}
			set
			{
				m_ToolbarDurationInfo = value;
			}
		}
		public bool ToolbarHasBooklet
		{
			get
			{
				return m_ToolbarHasBooklet;
			}
			set
			{
				m_ToolbarHasBooklet = value;
			}
		}
		public bool ToolbarHasRating
		{
			get
			{
				return m_ToolbarHasRating;
			}
			set
			{
				m_ToolbarHasRating = value;
			}
		}
		public unsafe void openAlbumBooklet()
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				Module1.openAlbumBooklet(ctrl);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// shuffled is passed straight through. ToolbarCanPlayAll and ToolbarCanPlayShuffle are not
		/// checked before the call.
		/// </summary>
		public unsafe void playAll(bool shuffled)
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				Module1.playAll(ctrl, shuffled);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Passes the requested status as given. ToolbarIsFavorite keeps its old value until it is
		/// set and notified separately.
		/// </summary>
		public unsafe void setFavorite(bool newFavStatus)
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				Module1.setFavorite(ctrl, newFavStatus);
				GC.KeepAlive(this);
			}
		}
		public bool ToolbarCanZoom
		{
			get
			{
				return m_ToolbarCanZoom;
			}
			set
			{
				m_ToolbarCanZoom = value;
			}
		}
		public double ToolbarZoomValue
		{
			get
			{
				return m_ToolbarZoomValue;
			}
			set
			{
				m_ToolbarZoomValue = value;
			}
		}
		/// <summary>
		/// Sends an absolute zoom level with the trailing flag set to false. ToolbarZoomValue is
		/// not updated here.
		/// </summary>
		public unsafe void zoom(double value)
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				Module1.zoom(ctrl, value, false);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The step zooms pass no value, so the new level comes from the controller side.
		/// </summary>
		public unsafe void zoomIn()
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				Module1.zoomIn(ctrl);
				GC.KeepAlive(this);
			}
		}

		public unsafe void zoomOut()
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				Module1.zoomOut(ctrl);
				GC.KeepAlive(this);
			}
		}
		public bool ToolbarCanSetRules
		{
			get
			{
				return m_ToolbarCanSetRules;
			}
			set
			{
				m_ToolbarCanSetRules = value;
			}
		}
		public bool ToolbarSetRulesOpen
		{
			get
			{
				return m_ToolbarSetRulesOpen;
			}
			set
			{
				m_ToolbarSetRulesOpen = value;
			}
		}
		/// <summary>
		/// Only asks for the editor state. ToolbarSetRulesOpen is not changed here; the filter,
		/// sort and metadata editor methods below behave the same way for their open flags.
		/// </summary>
		public unsafe void setRulesEditorOpen(bool open)
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				Module1.setRulesEditorOpen(ctrl, open);
				GC.KeepAlive(this);
			}
		}

		public bool ToolbarCanSetFilter
		{
			get
			{
				return m_ToolbarCanSetFilter;
			}
			set
			{
				m_ToolbarCanSetFilter = value;
			}
		}
		public string ToolbarNbActiveFilters
		{
			get
			{
				return m_ToolbarNbActiveFilters;
			}
			set
			{
				m_ToolbarNbActiveFilters = value;
			}
		}
		public bool ToolbarSetFilterOpen
		{
			get
			{
				return m_ToolbarSetFilterOpen;
			}
			set
			{
				m_ToolbarSetFilterOpen = value;
			}
		}
		public unsafe void setFiltersEditorOpen(bool open)
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				Module1.setFiltersEditorOpen(ctrl, open);
				GC.KeepAlive(this);
			}
		}

		public bool ToolbarSetSortOpen
		{
			get
			{
				return m_ToolbarSetSortOpen;
			}
			set
			{
				m_ToolbarSetSortOpen = value;
			}
		}
		public unsafe void setSortEditorOpen(bool open)
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				Module1.setSortEditorOpen(ctrl, open);
				GC.KeepAlive(this);
			}
		}

		public bool ToolbarCanToggleVignettes
		{
			get
			{
				return m_ToolbarCanToggleVignettes;
			}
			set
			{
				m_ToolbarCanToggleVignettes = value;
			}
		}
		public bool ToolbarSetShowVignettes
		{
			get
			{
				return m_ToolbarSetShowVignettes;
			}
			set
			{
				m_ToolbarSetShowVignettes = value;
			}
		}
		/// <summary>
		/// Maps the bool to a view type: true sends VignettesViewType.vignettes and false sends
		/// list. For example, setShowVignettes(false) sends list with the trailing flag false.
		/// </summary>
		public unsafe void setShowVignettes(bool showVignettes)
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				Module1.setShowVignettes(ctrl, showVignettes ? Controller.VignettesViewType.vignettes : Controller.VignettesViewType.list, false);
				GC.KeepAlive(this);
			}
		}
		public bool ToolbarCanOpenMetadataEditor
		{
			get
			{
				return m_ToolbarCanOpenMetadataEditor;
			}
			set
			{
				m_ToolbarCanOpenMetadataEditor = value;
			}
		}
		public bool ToolbarSetMetadataOpen
		{
			get
			{
				return m_ToolbarSetMetadataOpen;
			}
			set
			{
				m_ToolbarSetMetadataOpen = value;
			}
		}
		public bool ToolbarMetadataButtonEnabled
		{
			get
			{
				return m_ToolbarMetadataButtonEnabled;
			}
			set
			{
				m_ToolbarMetadataButtonEnabled = value;
			}
		}
		/// <summary>
		/// open is forwarded as given, and ToolbarMetadataButtonEnabled is not checked first.
		/// </summary>
		public unsafe void openTracksMetadataEditor(bool open)
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				Module1.openTracksMetadataEditor(ctrl, open);
				GC.KeepAlive(this);
			}
		}

		public bool ToolbarIsNormal
		{
			get
			{
				return m_ToolbarIsNormal;
			}
			set
			{
				m_ToolbarIsNormal = value;
			}
		}
		public bool ToolbarIsSearch
		{
			get
			{
				return m_ToolbarIsSearch;
			}
			set
			{
				m_ToolbarIsSearch = value;
			}
		}
		public Collection<ToolbarSearchSource> ToolbarSearchSources
		{
			get
			{
				return m_ToolbarSearchSources;
			}
			set
			{
				m_ToolbarSearchSources = value;
			}
		}
		/// <summary>
		/// sourceId and isActive are passed on as given. An id that matches no entry in
		/// ToolbarSearchSources still reaches the controller.
		/// </summary>
		public unsafe void switchSearchSource(uint sourceId, bool isActive)
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				Module1.switchSearchSource(ctrl, sourceId, isActive);
				GC.KeepAlive(this);
			}
		}

		public bool ToolbarIsLight
		{
			get
			{
				return m_ToolbarIsLight;
			}
			set
			{
				m_ToolbarIsLight = value;
			}
		}

		public bool ToolbarPlayQueueOpen
		{
			get
			{
				return m_ToolbarPlayQueueOpen;
			}
			set
			{
				m_ToolbarPlayQueueOpen = value;
			}
		}
		public string ToolbarPlayQueueRemainingTracks
		{
			get
			{
				return m_ToolbarPlayQueueRemainingTracks;
			}
			set
			{
				m_ToolbarPlayQueueRemainingTracks = value;
			}
		}

		public string ToolbarShowPlaylistNavTitle
		{
			get
			{
				return m_ToolbarShowPlaylistNavTitle;
			}
			set
			{
				m_ToolbarShowPlaylistNavTitle = value;
			}
		}
		public bool ToolbarShowPlaylistNavActive
		{
			get
			{
				return m_ToolbarShowPlaylistNavActive;
			}
			set
			{
				m_ToolbarShowPlaylistNavActive = value;
			}
		}
		public string ToolbarButton1Title
		{
			get
			{
				return m_ToolbarButton1Title;
			}
			set
			{
				m_ToolbarButton1Title = value;
			}
		}
		public bool ToolbarButton1Active
		{
			get
			{
				return m_ToolbarButton1Active;
			}
			set
			{
				m_ToolbarButton1Active = value;
			}
		}
		public string ToolbarButton2Title
		{
			get
			{
				return m_ToolbarButton2Title;
			}
			set
			{
				m_ToolbarButton2Title = value;
			}
		}

		/// <summary>
		/// The getter returns the stored collection itself, so changes made through it change the
		/// view's own list.
		/// </summary>
		public Collection<MainStackItemView> StackViews
		{
			get
			{
				return m_StackViews;
			}
			set
			{
				m_StackViews = value;
			}
		}
		
		/// <summary>
		/// Nullable because it is null while nothing is subscribed.
		/// </summary>
		public virtual event PropertyChangedEventHandler? PropertyChanged;

		/// <summary>
		/// Copies the delegate into a local before testing it, so a handler removed on another
		/// thread between the test and the call cannot leave a null delegate to invoke. With no
		/// subscribers it does nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			PropertyChangedEventHandler? handler = PropertyChanged;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		/// <summary>
		/// Always sends this view as the sender. The name must match the property exactly, for
		/// example NotifyPropertyChanged("HeaderTitle") after setting HeaderTitle.
		/// </summary>
		public void NotifyPropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// The three numbered toolbar actions take no arguments and all follow the same null check.
		/// The index is the only thing that tells the controller which action is meant.
		/// </summary>
		public unsafe void toolbarAction0()
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				Module1.toolbarAction0(ctrl);
				GC.KeepAlive(this);
			}
		}

		public unsafe void toolbarAction1()
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				Module1.toolbarAction1(ctrl);
				GC.KeepAlive(this);
			}
		}

		public unsafe void toolbarAction2()
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				Module1.toolbarAction2(ctrl);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Public delegate field set from outside; it stays null until assigned.
		/// </summary>
		public Int64Delegate ShowToolbarMoreMenu;

		/// <summary>
		/// Starts at 1.0. It is a plain public field, so setting it raises no change notification.
		/// </summary>
		public double displayScaleFactor = 1.0;
	}
}
