namespace Lorrovan.Resources {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    public partial class CoreResources {
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de démarrer le player. Impossible d&apos;initialiser la sortie audio..
        /// </summary>
        public static string PlaybackStartErrorNoInt {
            get {
                return ResourceManager.GetString("PlaybackStartErrorNoInt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de démarrer le player. Erreur lors du chargement du fichier audio..
        /// </summary>
        public static string PlaybackStartErrorNoLoad {
            get {
                return ResourceManager.GetString("PlaybackStartErrorNoLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Info: L&apos;algorithme d&apos;appariement du volume a été modifié.  Les options de contrôle du volume ont été réactivées. .
        /// </summary>
        public static string PlaybackStartSysOptInfo {
            get {
                return ResourceManager.GetString("PlaybackStartSysOptInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrêt en cours...
        /// </summary>
        public static string PlaybackStoppingInfo {
            get {
                return ResourceManager.GetString("PlaybackStoppingInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La liste de lecture contient déjà cette piste. Voulez-vous l&apos;ajouter plusieurs fois ?.
        /// </summary>
        public static string PlaylistAddDupTrText {
            get {
                return ResourceManager.GetString("PlaylistAddDupTrText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Piste déjà présente.
        /// </summary>
        public static string PlaylistAddDupTrTitle {
            get {
                return ResourceManager.GetString("PlaylistAddDupTrTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Piste ajoutée.
        /// </summary>
        public static string PlaylistAdded1Track {
            get {
                return ResourceManager.GetString("PlaylistAdded1Track", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pistes ajoutées.
        /// </summary>
        public static string PlaylistAddedTracks {
            get {
                return ResourceManager.GetString("PlaylistAddedTracks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Oui.
        /// </summary>
        public static string PlaylistDeleteConfirmButton {
            get {
                return ResourceManager.GetString("PlaylistDeleteConfirmButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention ! Vous allez supprimer toutes les pistes de cette liste de lecture sélectionnées. Pensez à exporter votre liste avant. Confirmez-vous la suppression de la sélection ?.
        /// </summary>
        public static string PlaylistDeleteConfirmText {
            get {
                return ResourceManager.GetString("PlaylistDeleteConfirmText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entrez une description pour la liste de lecture....
        /// </summary>
        public static string PlaylistDescriptionPlaceholder {
            get {
                return ResourceManager.GetString("PlaylistDescriptionPlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lâchez les pistes ou dossiers sur la liste de lecture pour les ajouter....
        /// </summary>
        public static string PlaylistDropPlaylist {
            get {
                return ResourceManager.GetString("PlaylistDropPlaylist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de l&apos;ajout des pistes sur la liste de lecture !.
        /// </summary>
        public static string PlaylistErrorAddingTr {
            get {
                return ResourceManager.GetString("PlaylistErrorAddingTr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de la suppression des pistes!.
        /// </summary>
        public static string PlaylistErrorRemovingTr {
            get {
                return ResourceManager.GetString("PlaylistErrorRemovingTr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Changer l&apos;image de la liste.
        /// </summary>
        public static string PlaylistImageChange {
            get {
                return ResourceManager.GetString("PlaylistImageChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualité CD.
        /// </summary>
        public static string PlaylistLocalSpecialCdQuality {
            get {
                return ResourceManager.GetString("PlaylistLocalSpecialCdQuality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pistes de qualité CD.
        /// </summary>
        public static string PlaylistLocalSpecialCdQualityDescription {
            get {
                return ResourceManager.GetString("PlaylistLocalSpecialCdQualityDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSD.
        /// </summary>
        public static string PlaylistLocalSpecialDsd {
            get {
                return ResourceManager.GetString("PlaylistLocalSpecialDsd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualité Hi-Res.
        /// </summary>
        public static string PlaylistLocalSpecialHires {
            get {
                return ResourceManager.GetString("PlaylistLocalSpecialHires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MQA.
        /// </summary>
        public static string PlaylistLocalSpecialMqa {
            get {
                return ResourceManager.GetString("PlaylistLocalSpecialMqa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajoutées récemment.
        /// </summary>
        public static string PlaylistLocalSpecialRecentlyAddedDescription {
            get {
                return ResourceManager.GetString("PlaylistLocalSpecialRecentlyAddedDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entrez un nom pour la liste de lecture....
        /// </summary>
        public static string PlaylistNamePlaceholder {
            get {
                return ResourceManager.GetString("PlaylistNamePlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Outils de playlist.
        /// </summary>
        public static string PlaylistNavigatorBoxTitle {
            get {
                return ResourceManager.GetString("PlaylistNavigatorBoxTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coller la sélection.
        /// </summary>
        public static string PlaylistPasteTracks {
            get {
                return ResourceManager.GetString("PlaylistPasteTracks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déplacer.
        /// </summary>
        public static string PlaylistReorderTracks {
            get {
                return ResourceManager.GetString("PlaylistReorderTracks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter un dossier.
        /// </summary>
        public static string PlaylistsAddFolder {
            get {
                return ResourceManager.GetString("PlaylistsAddFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouvelle liste.
        /// </summary>
        public static string PlaylistsAddNormal {
            get {
                return ResourceManager.GetString("PlaylistsAddNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouvelle liste intelligente.
        /// </summary>
        public static string PlaylistsAddSmart {
            get {
                return ResourceManager.GetString("PlaylistsAddSmart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter à partir du presse-papier.
        /// </summary>
        public static string PlaylistsAddStrmCmd {
            get {
                return ResourceManager.GetString("PlaylistsAddStrmCmd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connectés.
        /// </summary>
        public static string PlaylistsConnected {
            get {
                return ResourceManager.GetString("PlaylistsConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résultats de la recherche dans les listes de lecture.
        /// </summary>
        public static string PlaylistSearchResultHeader {
            get {
                return ResourceManager.GetString("PlaylistSearchResultHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de l&apos;export des listes de lecture. Erreur : .
        /// </summary>
        public static string PlaylistsExportedError {
            get {
                return ResourceManager.GetString("PlaylistsExportedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export terminé avec succès. {0} listes de lecture exportées au format ( {1} ) dans le dossier {2}. Texte du presse-papier contenant le résultat de l&apos;export : .
        /// </summary>
        public static string PlaylistsExportedMultiple {
            get {
                return ResourceManager.GetString("PlaylistsExportedMultiple", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export terminé avec succès. La liste de lecture {0} est exportée au format ( {1} ) dans le dossier {2}. Texte du presse-papier contenant le résultat de l&apos;export : .
        /// </summary>
        public static string PlaylistsExportedSingle {
            get {
                return ResourceManager.GetString("PlaylistsExportedSingle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exporter les podcasts avec les images associées..
        /// </summary>
        public static string PlaylistsExportImageOption {
            get {
                return ResourceManager.GetString("PlaylistsExportImageOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exporter les listes de lecture.
        /// </summary>
        public static string PlaylistsExportPlaylist {
            get {
                return ResourceManager.GetString("PlaylistsExportPlaylist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exporter les fichiers locaux en utilisant un chemin relatif..
        /// </summary>
        public static string PlaylistsExportRelPathOption {
            get {
                return ResourceManager.GetString("PlaylistsExportRelPathOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Filtre fichiers playlist / podcast/{0};*.cue|*.atv|*.m3u|*.m3u8;*.wpl|*.xml|Tous les types de fichiers|*.*.
        /// </summary>
        public static string PlaylistsExportTypes {
            get {
                return ResourceManager.GetString("PlaylistsExportTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Favoris.
        /// </summary>
        public static string PlaylistsFavorites {
            get {
                return ResourceManager.GetString("PlaylistsFavorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher tout.
        /// </summary>
        public static string PlaylistShowAllContentsButton {
            get {
                return ResourceManager.GetString("PlaylistShowAllContentsButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Merci pour votre soutien et profitez de votre musique avec Lorrovan !.
        /// </summary>
        public static string PlaylistsImportEndBottom {
            get {
                return ResourceManager.GetString("PlaylistsImportEndBottom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour chaque piste audio, Lorrovan a effectué une recherche approfondie du fichier, pour tenter de retrouver et apparier ce fichier avec des infos contenues dans la bibliothèque..
        /// </summary>
        public static string PlaylistsImportEndMissed {
            get {
                return ResourceManager.GetString("PlaylistsImportEndMissed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour chaque piste audio, Lorrovan a effectué une recherche approfondie du fichier, pour tenter de retrouver et apparier ce fichier avec des infos contenues dans la bibliothèque. Une piste de cette playlist n&apos;a pas pu être identifiée.
        /// </summary>
        public static string PlaylistsImportEndMissedOne {
            get {
                return ResourceManager.GetString("PlaylistsImportEndMissedOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les liste de lecture importée(s) est(sont) ajoutée(s) en bas des listes existantes..
        /// </summary>
        public static string PlaylistsImportEndMissedPlaylistName {
            get {
                return ResourceManager.GetString("PlaylistsImportEndMissedPlaylistName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Importer des listes de lecture.
        /// </summary>
        public static string PlaylistsImportPlaylist {
            get {
                return ResourceManager.GetString("PlaylistsImportPlaylist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import de listes de lecture {0}. {1} fichier(s) sur {2}.
        /// </summary>
        public static string PlaylistsImportProgress {
            get {
                return ResourceManager.GetString("PlaylistsImportProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Analyse des fichiers....
        /// </summary>
        public static string PlaylistsImportProgressAnalyzing {
            get {
                return ResourceManager.GetString("PlaylistsImportProgressAnalyzing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrement des listes de lecture....
        /// </summary>
        public static string PlaylistsImportProgressSaving {
            get {
                return ResourceManager.GetString("PlaylistsImportProgressSaving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import terminé sur {0} listes de lecture. {1} listes ont été importées avec succès, {2} contiennent au moins une piste absente de la bibliothèque..
        /// </summary>
        public static string PlaylistsImportSubtitleEndMultiple {
            get {
                return ResourceManager.GetString("PlaylistsImportSubtitleEndMultiple", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import de {0} listes de lecture en cours. {1} fichier(s).
        /// </summary>
        public static string PlaylistsImportSubTitleMultiple {
            get {
                return ResourceManager.GetString("PlaylistsImportSubTitleMultiple", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import de la liste de lecture {0} en cours. {1} fichier(s)..
        /// </summary>
        public static string PlaylistsImportSubtitleSingle {
            get {
                return ResourceManager.GetString("PlaylistsImportSubtitleSingle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des listes de lecture terminé avec succès {0} listes de lecture importées au format ( {1} ) sur un total de {2} fichiers analysés. Texte du presse-papier contenant le résultat de l&apos;import : .
        /// </summary>
        public static string PlaylistsImportSuccess {
            get {
                return ResourceManager.GetString("PlaylistsImportSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Format admis de l&apos;import : m3u, wpl, patch (*.atv), xml (iTunes),Folders (*.cue). Ou sélectionner l&apos;option Tous les types de fichiers..
        /// </summary>
        public static string PlaylistsImportType {
            get {
                return ResourceManager.GetString("PlaylistsImportType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à iTunes.
        /// </summary>
        public static string PlaylistsItunes {
            get {
                return ResourceManager.GetString("PlaylistsItunes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouveau dossier.
        /// </summary>
        public static string PlaylistsNewFolder {
            get {
                return ResourceManager.GetString("PlaylistsNewFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouvelle liste.
        /// </summary>
        public static string PlaylistsNewPlaylist {
            get {
                return ResourceManager.GetString("PlaylistsNewPlaylist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vos listes.
        /// </summary>
        public static string PlaylistsPlaylists {
            get {
                return ResourceManager.GetString("PlaylistsPlaylists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Listes de lecture.
        /// </summary>
        public static string PlaylistsRootNameString {
            get {
                return ResourceManager.GetString("PlaylistsRootNameString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler l&apos;ajout d&apos;un dossier.
        /// </summary>
        public static string PlaylistsUndoAddFolder {
            get {
                return ResourceManager.GetString("PlaylistsUndoAddFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler l&apos;ajout de playlist.
        /// </summary>
        public static string PlaylistsUndoAddPlaylist {
            get {
                return ResourceManager.GetString("PlaylistsUndoAddPlaylist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler le changement de filtre playlist.
        /// </summary>
        public static string PlaylistsUndoChangeFilter {
            get {
                return ResourceManager.GetString("PlaylistsUndoChangeFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler la copie de la liste de lecture.
        /// </summary>
        public static string PlaylistsUndoCopyPlaylist {
            get {
                return ResourceManager.GetString("PlaylistsUndoCopyPlaylist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler la suppression de playlist.
        /// </summary>
        public static string PlaylistsUndoDeletePlaylist {
            get {
                return ResourceManager.GetString("PlaylistsUndoDeletePlaylist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler le déplacement de la liste.
        /// </summary>
        public static string PlaylistsUndoMovePlaylist {
            get {
                return ResourceManager.GetString("PlaylistsUndoMovePlaylist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler le renommage de playlist.
        /// </summary>
        public static string PlaylistsUndoRenamePlaylist {
            get {
                return ResourceManager.GetString("PlaylistsUndoRenamePlaylist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler &quot;Changer l&apos;image&quot; pour les listes de lecture.
        /// </summary>
        public static string PlaylistsUndoSetImage {
            get {
                return ResourceManager.GetString("PlaylistsUndoSetImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler le changement de description de la liste de lecture.
        /// </summary>
        public static string PlaylistsUndoSetPlaylistDescription {
            get {
                return ResourceManager.GetString("PlaylistsUndoSetPlaylistDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Appliquer tri.
        /// </summary>
        public static string PlaylistTracksSortBaked {
            get {
                return ResourceManager.GetString("PlaylistTracksSortBaked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vider.
        /// </summary>
        public static string PlayQueueClearButton {
            get {
                return ResourceManager.GetString("PlayQueueClearButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Couper pistes dans file de lecture.
        /// </summary>
        public static string PlayQueueCutTracks {
            get {
                return ResourceManager.GetString("PlayQueueCutTracks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer des pistes dans la file de lecture.
        /// </summary>
        public static string PlayQueueDeleteTracks {
            get {
                return ResourceManager.GetString("PlayQueueDeleteTracks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lâchez les fichiers sur la file de lecture..
        /// </summary>
        public static string PlayQueueDropFile {
            get {
                return ResourceManager.GetString("PlayQueueDropFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lâchez les listes de lecture sur la file de lecture..
        /// </summary>
        public static string PlayQueueDropPlaylist {
            get {
                return ResourceManager.GetString("PlayQueueDropPlaylist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pistes dans la file :.
        /// </summary>
        public static string PlayQueueInfoPrefix {
            get {
                return ResourceManager.GetString("PlayQueueInfoPrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement de la piste ....
        /// </summary>
        public static string PlayQueueLoadingTrackMsg {
            get {
                return ResourceManager.GetString("PlayQueueLoadingTrackMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coller des pistes dans file de lecture.
        /// </summary>
        public static string PlayQueuePaste {
            get {
                return ResourceManager.GetString("PlayQueuePaste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déplacer pistes dans file de lecture.
        /// </summary>
        public static string PlayQueueReorder {
            get {
                return ResourceManager.GetString("PlayQueueReorder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler ajout de pistes dans la file de lecture.
        /// </summary>
        public static string PlayQueueUndoAddToPlayQueue {
            get {
                return ResourceManager.GetString("PlayQueueUndoAddToPlayQueue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler Lire la suite avec pistes.
        /// </summary>
        public static string PlayQueueUndoPlayNext {
            get {
                return ResourceManager.GetString("PlayQueueUndoPlayNext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler élaguer la file de lecture.
        /// </summary>
        public static string PlayQueueUndoPrune {
            get {
                return ResourceManager.GetString("PlayQueueUndoPrune", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler remplacer la file de lecture.
        /// </summary>
        public static string PlayQueueUndoSetTracks {
            get {
                return ResourceManager.GetString("PlayQueueUndoSetTracks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à File de lecture.
        /// </summary>
        public static string PlayQueueViewTitle {
            get {
                return ResourceManager.GetString("PlayQueueViewTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résultats de la recherche dans les podcasts.
        /// </summary>
        public static string PodcastSearchResultHeader {
            get {
                return ResourceManager.GetString("PodcastSearchResultHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Analyse en batch: .
        /// </summary>
        public static string ProgressBatchAnalyze {
            get {
                return ResourceManager.GetString("ProgressBatchAnalyze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export vers iTunes : .
        /// </summary>
        public static string ProgressExportItunes {
            get {
                return ResourceManager.GetString("ProgressExportItunes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lorrovan Listen analyse les fichiers audio à la recherche de pistes correspondantes....
        /// </summary>
        public static string ProgressFingerprinting {
            get {
                return ResourceManager.GetString("ProgressFingerprinting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import depuis iTunes : .
        /// </summary>
        public static string ProgressImportItunes {
            get {
                return ResourceManager.GetString("ProgressImportItunes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps restant estimé : .
        /// </summary>
        public static string ProgressRemainingText {
            get {
                return ResourceManager.GetString("ProgressRemainingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer la playlist iTunes : .
        /// </summary>
        public static string ProgressRemoveItunes {
            get {
                return ResourceManager.GetString("ProgressRemoveItunes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Démarrage de la synchronisation...
        /// </summary>
        public static string ProgressStartSync {
            get {
                return ResourceManager.GetString("ProgressStartSync", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Synchronisation en cours....
        /// </summary>
        public static string ProgressSynching {
            get {
                return ResourceManager.GetString("ProgressSynching", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Favoris.
        /// </summary>
        public static string QobuzFavorites {
            get {
                return ResourceManager.GetString("QobuzFavorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mises en avant.
        /// </summary>
        public static string QobuzFeatured {
            get {
                return ResourceManager.GetString("QobuzFeatured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouveautés pour vous.
        /// </summary>
        public static string QobuzNewForYou {
            get {
                return ResourceManager.GetString("QobuzNewForYou", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qobuz : Nouveautés classiques.
        /// </summary>
        public static string QobuzNewGrandSelection {
            get {
                return ResourceManager.GetString("QobuzNewGrandSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qobuz : Nouveautés de labels indépendants.
        /// </summary>
        public static string QobuzNewPressAwards {
            get {
                return ResourceManager.GetString("QobuzNewPressAwards", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouveautés.
        /// </summary>
        public static string QobuzNewReleases {
            get {
                return ResourceManager.GetString("QobuzNewReleases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qobuz : Top des nouveautés.
        /// </summary>
        public static string QobuzNewTopAlbums {
            get {
                return ResourceManager.GetString("QobuzNewTopAlbums", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Listes de lecture.
        /// </summary>
        public static string QobuzPlaylists {
            get {
                return ResourceManager.GetString("QobuzPlaylists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Achetés.
        /// </summary>
        public static string QobuzPurchased {
            get {
                return ResourceManager.GetString("QobuzPurchased", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour vous.
        /// </summary>
        public static string QobuzRecoIdeal {
            get {
                return ResourceManager.GetString("QobuzRecoIdeal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qobuzissimes.
        /// </summary>
        public static string QobuzRecoQobuzissims {
            get {
                return ResourceManager.GetString("QobuzRecoQobuzissims", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vos goûts.
        /// </summary>
        public static string QobuzTaste {
            get {
                return ResourceManager.GetString("QobuzTaste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Langues.
        /// </summary>
        public static string RadioLanguagesTreePanelTitle {
            get {
                return ResourceManager.GetString("RadioLanguagesTreePanelTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pays / régions.
        /// </summary>
        public static string RadioLocationsTreePanelTitle {
            get {
                return ResourceManager.GetString("RadioLocationsTreePanelTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résultats de recherche de radios de la base Radio Browser.
        /// </summary>
        public static string RadioSearchResultHeader {
            get {
                return ResourceManager.GetString("RadioSearchResultHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recherche radio par genre et sous-genres.
        /// </summary>
        public static string RadioSourceByGenre {
            get {
                return ResourceManager.GetString("RadioSourceByGenre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recherche radio par langue.
        /// </summary>
        public static string RadioSourceByLanguage {
            get {
                return ResourceManager.GetString("RadioSourceByLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recherche radio par pays / régions.
        /// </summary>
        public static string RadioSourceByLocation {
            get {
                return ResourceManager.GetString("RadioSourceByLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Radios.
        /// </summary>
        public static string RadioSourceGroupName {
            get {
                return ResourceManager.GetString("RadioSourceGroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Radios Hi-Res.
        /// </summary>
        public static string RadioSourceHighQuality {
            get {
                return ResourceManager.GetString("RadioSourceHighQuality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Radios locales.
        /// </summary>
        public static string RadioSourceLocal {
            get {
                return ResourceManager.GetString("RadioSourceLocal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à publicités.
        /// </summary>
        public static string RadioTitleCommercialBreak {
            get {
                return ResourceManager.GetString("RadioTitleCommercialBreak", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Flux ajouté aux radios favorites.
        /// </summary>
        public static string RadioUrlAddedToFavorites {
            get {
                return ResourceManager.GetString("RadioUrlAddedToFavorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter aux radios favorites.
        /// </summary>
        public static string RadioUrlAddToFavoritesButton {
            get {
                return ResourceManager.GetString("RadioUrlAddToFavoritesButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hors ligne.
        /// </summary>
        public static string RadioUrlAlbumTitle {
            get {
                return ResourceManager.GetString("RadioUrlAlbumTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entrer.
        /// </summary>
        public static string RadioUrlEnterButton {
            get {
                return ResourceManager.GetString("RadioUrlEnterButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entrez ici l&apos;URL du flux Internet. Les URL de playlists m3u ou pls peuvent aussi être directement utilisés..
        /// </summary>
        public static string RadioUrlInputText {
            get {
                return ResourceManager.GetString("RadioUrlInputText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter un flux Internet.
        /// </summary>
        public static string RadioUrlInputTitle {
            get {
                return ResourceManager.GetString("RadioUrlInputTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jouer maintenant.
        /// </summary>
        public static string RadioUrlPlayNowButton {
            get {
                return ResourceManager.GetString("RadioUrlPlayNowButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Flux de la radio .
        /// </summary>
        public static string RadioUrlTitlePrefix {
            get {
                return ResourceManager.GetString("RadioUrlTitlePrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Action refaite.
        /// </summary>
        public static string RedoActionDone {
            get {
                return ResourceManager.GetString("RedoActionDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible d&apos;accéder au service DNSSD..
        /// </summary>
        public static string RemoteDnssdErrorText {
            get {
                return ResourceManager.GetString("RemoteDnssdErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur DNSSD !.
        /// </summary>
        public static string RemoteDnssdErrorTitle {
            get {
                return ResourceManager.GetString("RemoteDnssdErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le dossier est vide ou sa taille depasse 20000 fichiers.
        /// </summary>
        public static string RemoteFolderEmpty {
            get {
                return ResourceManager.GetString("RemoteFolderEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisissez le nom Lorrovan affiché et le code donné par l&apos;application Lorrovan Remote sur votre mobile. Le nom doit être unique et comprendre entre 4 et 30 caractères (teléphonique de préférence)..
        /// </summary>
        public static string RemotePairingText {
            get {
                return ResourceManager.GetString("RemotePairingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pairer un nouveau périphérique mobile.
        /// </summary>
        public static string RemotePairingTitle {
            get {
                return ResourceManager.GetString("RemotePairingTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Livret.
        /// </summary>
        public static string RemoteStackAlbumHeaderBooklet {
            get {
                return ResourceManager.GetString("RemoteStackAlbumHeaderBooklet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher le livret.
        /// </summary>
        public static string RemoteStackAlbumHeaderBookletButton {
            get {
                return ResourceManager.GetString("RemoteStackAlbumHeaderBookletButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Musique.
        /// </summary>
        public static string RemoteStackAlbumHeaderMusic {
            get {
                return ResourceManager.GetString("RemoteStackAlbumHeaderMusic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Musique.
        /// </summary>
        public static string RemoteStackArtistHeaderMusic {
            get {
                return ResourceManager.GetString("RemoteStackArtistHeaderMusic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer.
        /// </summary>
        public static string RemoveButton {
            get {
                return ResourceManager.GetString("RemoveButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 176.4 kHz.
        /// </summary>
        public static string SampleRate176_4 {
            get {
                return ResourceManager.GetString("SampleRate176_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 192kHz.
        /// </summary>
        public static string SampleRate192 {
            get {
                return ResourceManager.GetString("SampleRate192", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 352.8 kHz.
        /// </summary>
        public static string SampleRate352_8 {
            get {
                return ResourceManager.GetString("SampleRate352_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 384kHz.
        /// </summary>
        public static string SampleRate384 {
            get {
                return ResourceManager.GetString("SampleRate384", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 44.1kHz.
        /// </summary>
        public static string SampleRate44_1 {
            get {
                return ResourceManager.GetString("SampleRate44_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 48kHz.
        /// </summary>
        public static string SampleRate48 {
            get {
                return ResourceManager.GetString("SampleRate48", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 705.6 kHz.
        /// </summary>
        public static string SampleRate705_6 {
            get {
                return ResourceManager.GetString("SampleRate705_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 768kHz.
        /// </summary>
        public static string SampleRate768 {
            get {
                return ResourceManager.GetString("SampleRate768", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 88.2kHz.
        /// </summary>
        public static string SampleRate88_2 {
            get {
                return ResourceManager.GetString("SampleRate88_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 96kHz.
        /// </summary>
        public static string SampleRate96 {
            get {
                return ResourceManager.GetString("SampleRate96", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSD1024.
        /// </summary>
        public static string SampleRateDSD1024 {
            get {
                return ResourceManager.GetString("SampleRateDSD1024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSD128.
        /// </summary>
        public static string SampleRateDSD128 {
            get {
                return ResourceManager.GetString("SampleRateDSD128", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSD256.
        /// </summary>
        public static string SampleRateDSD256 {
            get {
                return ResourceManager.GetString("SampleRateDSD256", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSD512.
        /// </summary>
        public static string SampleRateDSD512 {
            get {
                return ResourceManager.GetString("SampleRateDSD512", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSD64.
        /// </summary>
        public static string SampleRateDSD64 {
            get {
                return ResourceManager.GetString("SampleRateDSD64", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 0.5 ms.
        /// </summary>
        public static string SampleRateLatency0_5 {
            get {
                return ResourceManager.GetString("SampleRateLatency0_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1 ms.
        /// </summary>
        public static string SampleRateLatency1 {
            get {
                return ResourceManager.GetString("SampleRateLatency1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1.5 ms.
        /// </summary>
        public static string SampleRateLatency1_5 {
            get {
                return ResourceManager.GetString("SampleRateLatency1_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 2ms.
        /// </summary>
        public static string SampleRateLatency2 {
            get {
                return ResourceManager.GetString("SampleRateLatency2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3 ms.
        /// </summary>
        public static string SampleRateLatency3 {
            get {
                return ResourceManager.GetString("SampleRateLatency3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 4 ms.
        /// </summary>
        public static string SampleRateLatency4 {
            get {
                return ResourceManager.GetString("SampleRateLatency4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 5ms.
        /// </summary>
        public static string SampleRateLatency5 {
            get {
                return ResourceManager.GetString("SampleRateLatency5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sans limite.
        /// </summary>
        public static string SampleRateLatencyNone {
            get {
                return ResourceManager.GetString("SampleRateLatencyNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sans limite.
        /// </summary>
        public static string SampleRateNoLimit {
            get {
                return ResourceManager.GetString("SampleRateNoLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résultats des recherches précédentes.
        /// </summary>
        public static string SearchHistoryResultsTitle {
            get {
                return ResourceManager.GetString("SearchHistoryResultsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rechercher dans.
        /// </summary>
        public static string SearchInToolbarLabel {
            get {
                return ResourceManager.GetString("SearchInToolbarLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recherche en cours....
        /// </summary>
        public static string SearchPlaceholderStr {
            get {
                return ResourceManager.GetString("SearchPlaceholderStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résultats dans l&apos;ensemble des sources.
        /// </summary>
        public static string SearchResultsRootName {
            get {
                return ResourceManager.GetString("SearchResultsRootName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ensemble des sources.
        /// </summary>
        public static string SearchSourceAll {
            get {
                return ResourceManager.GetString("SearchSourceAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Actif en tant que LAME.
        /// </summary>
        public static string SettingsAppearanceKeyBindingsTextLeft {
            get {
                return ResourceManager.GetString("SettingsAppearanceKeyBindingsTextLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Actif en tant que LAME.
        /// </summary>
        public static string SettingsAppearanceKeyBindingsTextRight {
            get {
                return ResourceManager.GetString("SettingsAppearanceKeyBindingsTextRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raccourcis clavier.
        /// </summary>
        public static string SettingsAppearanceKeyBindingsTitle {
            get {
                return ResourceManager.GetString("SettingsAppearanceKeyBindingsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il faudra redémarrer l&apos;application afin que les modifications associées à la langue choisie, soient prises en compte sur l&apos;application desktop Lorrovan..
        /// </summary>
        public static string SettingsAppearanceLangRestartText {
            get {
                return ResourceManager.GetString("SettingsAppearanceLangRestartText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Changement de langue de l&apos;application....
        /// </summary>
        public static string SettingsAppearanceLangRestartTitle {
            get {
                return ResourceManager.GetString("SettingsAppearanceLangRestartTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taille grande.
        /// </summary>
        public static string SettingsAppearanceLargeFont {
            get {
                return ResourceManager.GetString("SettingsAppearanceLargeFont", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taille normale.
        /// </summary>
        public static string SettingsAppearanceNormalFont {
            get {
                return ResourceManager.GetString("SettingsAppearanceNormalFont", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Divers.
        /// </summary>
        public static string SettingsAppearanceOthersTitle {
            get {
                return ResourceManager.GetString("SettingsAppearanceOthersTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Apparence.
        /// </summary>
        public static string SettingsAppearancePage {
            get {
                return ResourceManager.GetString("SettingsAppearancePage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Apparence (page des préférences).
        /// </summary>
        public static string SettingsAppearancePageTitle {
            get {
                return ResourceManager.GetString("SettingsAppearancePageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Albums sous forme de vignettes.
        /// </summary>
        public static string SettingsAppearanceRemoteAppAlbumsAsVignettes {
            get {
                return ResourceManager.GetString("SettingsAppearanceRemoteAppAlbumsAsVignettes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Artistes sous forme de vignettes.
        /// </summary>
        public static string SettingsAppearanceRemoteAppArtistsAsVignettes {
            get {
                return ResourceManager.GetString("SettingsAppearanceRemoteAppArtistsAsVignettes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Protocole développé par Lorrovan pour permettre une communication bi-directionnelle entre l’application desktop Lorrovan et un compagnon tournant sur un appareil mobile..
        /// </summary>
        public static string SettingsAppearanceRemoteAppConnectSubtitle {
            get {
                return ResourceManager.GetString("SettingsAppearanceRemoteAppConnectSubtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lorrovan DNSSD.
        /// </summary>
        public static string SettingsAppearanceRemoteAppConnectTitle {
            get {
                return ResourceManager.GetString("SettingsAppearanceRemoteAppConnectTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Action au tap sur pistes mobile.
        /// </summary>
        public static string SettingsAppearanceRemoteAppDefaultTapAction {
            get {
                return ResourceManager.GetString("SettingsAppearanceRemoteAppDefaultTapAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dossier local récursif.
        /// </summary>
        public static string SettingsAppearanceRemoteAppLocalFoldersRecursive {
            get {
                return ResourceManager.GetString("SettingsAppearanceRemoteAppLocalFoldersRecursive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réglages application Remote.
        /// </summary>
        public static string SettingsAppearanceRemoteAppSettingsTitle {
            get {
                return ResourceManager.GetString("SettingsAppearanceRemoteAppSettingsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter à PlayQueue.
        /// </summary>
        public static string SettingsAppearanceRemoteAppTapAddToPlayQueue {
            get {
                return ResourceManager.GetString("SettingsAppearanceRemoteAppTapAddToPlayQueue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jouer la suite.
        /// </summary>
        public static string SettingsAppearanceRemoteAppTapPlayNext {
            get {
                return ResourceManager.GetString("SettingsAppearanceRemoteAppTapPlayNext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lire maintenant.
        /// </summary>
        public static string SettingsAppearanceRemoteAppTapPlayNow {
            get {
                return ResourceManager.GetString("SettingsAppearanceRemoteAppTapPlayNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher les Waveforms du player.
        /// </summary>
        public static string SettingsAppearanceRemoteDisplayPlayerWaveform {
            get {
                return ResourceManager.GetString("SettingsAppearanceRemoteDisplayPlayerWaveform", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il y a actuellement {0} remotes pairés..
        /// </summary>
        public static string SettingsAppearanceRemoteNbPairedRemotes {
            get {
                return ResourceManager.GetString("SettingsAppearanceRemoteNbPairedRemotes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun remote n&apos;est actuellement pairé..
        /// </summary>
        public static string SettingsAppearanceRemoteNoPairedRemote {
            get {
                return ResourceManager.GetString("SettingsAppearanceRemoteNoPairedRemote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il y a actuellement un remote pairé..
        /// </summary>
        public static string SettingsAppearanceRemoteOnePairedRemote {
            get {
                return ResourceManager.GetString("SettingsAppearanceRemoteOnePairedRemote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un nouveau client veut se pairer avec Lorrovan.
        /// </summary>
        public static string SettingsAppearanceRemotePairingNeedsCodeTitle {
            get {
                return ResourceManager.GetString("SettingsAppearanceRemotePairingNeedsCodeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer tous les remotes pairés.
        /// </summary>
        public static string SettingsAppearanceRemoteRemoveAllPaired {
            get {
                return ResourceManager.GetString("SettingsAppearanceRemoteRemoveAllPaired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lorrovan Remote (mobile DNSSD).
        /// </summary>
        public static string SettingsAppearanceRemoteTitle {
            get {
                return ResourceManager.GetString("SettingsAppearanceRemoteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déverouiller tous les avertissements.
        /// </summary>
        public static string SettingsAppearanceResetAllWarnings {
            get {
                return ResourceManager.GetString("SettingsAppearanceResetAllWarnings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ordre d&apos;affichage.
        /// </summary>
        public static string SettingsAppearanceSourceListDisplayOrder {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListDisplayOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ecran liste source local blue-ray.
        /// </summary>
        public static string SettingsAppearanceSourceListLocalExtended {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListLocalExtended", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Favoris Albums.
        /// </summary>
        public static string SettingsAppearanceSourceListStartupViewFavoriteAlbums {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewFavoriteAlbums", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Favoris Artistes.
        /// </summary>
        public static string SettingsAppearanceSourceListStartupViewFavoriteArtists {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewFavoriteArtists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Podcasts.
        /// </summary>
        public static string SettingsAppearanceSourceListStartupViewFavoritePodcasts {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewFavoritePodcasts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Radios.
        /// </summary>
        public static string SettingsAppearanceSourceListStartupViewFavoriteRadios {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewFavoriteRadios", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Favoris Pistes.
        /// </summary>
        public static string SettingsAppearanceSourceListStartupViewFavoriteTracks {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewFavoriteTracks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dernière vue.
        /// </summary>
        public static string SettingsAppearanceSourceListStartupViewLastView {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewLastView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Origines albums.
        /// </summary>
        public static string SettingsAppearanceSourceListStartupViewLibraryAlbumsOrigin {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewLibraryAlbumsOrigin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Origines artistes.
        /// </summary>
        public static string SettingsAppearanceSourceListStartupViewLibraryArtistsOrigin {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewLibraryArtistsOrigin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Origines pistes.
        /// </summary>
        public static string SettingsAppearanceSourceListStartupViewLibraryTracksOrigin {
            get {
                return ResourceManager.GetString("SettingsAppearanceSourceListStartupViewLibraryTracksOrigin", resourceCulture);
            }
        }
    }
}
