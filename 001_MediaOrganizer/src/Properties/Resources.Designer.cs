namespace Media_Organizer.Properties {
    using System;
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Media_Organizer.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string FilesInYourLibrary {
            get {
                return ResourceManager.GetString("FilesInYourLibrary", resourceCulture);
            }
        }
        
        internal static string ClickAdd {
            get {
                return ResourceManager.GetString("ClickAdd", resourceCulture);
            }
        }
        
        internal static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        internal static string UpdateTitle {
            get {
                return ResourceManager.GetString("UpdateTitle", resourceCulture);
            }
        }
        
        internal static string NewPlaylist {
            get {
                return ResourceManager.GetString("NewPlaylist", resourceCulture);
            }
        }
        
        internal static string NewAutoPlaylist {
            get {
                return ResourceManager.GetString("NewAutoPlaylist", resourceCulture);
            }
        }
        
        internal static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        internal static string RemoveTitle {
            get {
                return ResourceManager.GetString("RemoveTitle", resourceCulture);
            }
        }
        
        internal static string DefaultPlaylistError {
            get {
                return ResourceManager.GetString("DefaultPlaylistError", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string DeleteFile {
            get {
                return ResourceManager.GetString("DeleteFile", resourceCulture);
            }
        }
        
        internal static string SelectSongForLyrics {
            get {
                return ResourceManager.GetString("SelectSongForLyrics", resourceCulture);
            }
        }
        
        internal static string NoLyricsText {
            get {
                return ResourceManager.GetString("NoLyricsText", resourceCulture);
            }
        }
        
        internal static string RemoveKaraoke {
            get {
                return ResourceManager.GetString("RemoveKaraoke", resourceCulture);
            }
        }
        
        internal static string InsertLocation {
            get {
                return ResourceManager.GetString("InsertLocation", resourceCulture);
            }
        }
    }
}
