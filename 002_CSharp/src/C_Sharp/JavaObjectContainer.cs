/*
 * Lazily creates and caches Unity handles to Android Java classes and objects, exposing each
 * through a read-only property. Each getter builds its handle on first access, stores it in its
 * private field, and returns that same instance afterwards; nothing in the class clears a field
 * once it is set. AndroidJavaClass handles serve static calls. AndroidJavaObject handles are
 * either newly constructed Java instances or objects read from a static field or factory. These
 * handles only work when the app runs on Android.
 */
using MGPCommons.Class;
using UnityEngine;

namespace SolvaLin
{
    /// <summary>
    /// The Singleton base gives one shared container, so every caller reuses the same cached
    /// handles.
    /// </summary>
    public class JavaObjectContainer : Singleton<JavaObjectContainer>
    {

        /// <summary>
        /// Each field starts null and is filled by its matching property; null is the only marker
        /// for "not yet created".
        /// </summary>
        private AndroidJavaObject currentActivity;

        private AndroidJavaObject loginObject;

        private AndroidJavaObject lormeRoApplicationObj;

        private AndroidJavaClass loginClass;

        private AndroidJavaObject encryptObject;

        private AndroidJavaClass rsaClass;

        private AndroidJavaClass commonUtils;

        private AndroidJavaClass broadcastRegisterManager;

        private AndroidJavaClass mp4Downloader;

        private AndroidJavaClass statistic;

        private AndroidJavaClass mgPlayer;

        private AndroidJavaObject lormeroVoice;

        private AndroidJavaObject drmBroadCast;

        private AndroidJavaClass androidUiLogin;

        private AndroidJavaClass lormeroBvrUnityHelper;

        private AndroidJavaClass aliypayHelper;

        public AndroidJavaObject CurrentActivity
        {
            get
            {
                // If the static field reads as null, the lookup is repeated on the next access
                // instead of being cached.
                if (currentActivity == null)
                {
                    var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    // The activity is read once; later calls return that same object even if the
                    // current activity changes.
                    currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                }

                return currentActivity;
            }
        }



        public AndroidJavaObject LoginObject
        {
            get
            {
                if (loginObject == null)
                {
                    // Constructs a new Java instance through the class's no-argument constructor;
                    // LoginClass below wraps the same class name for static calls instead.
                    loginObject = new AndroidJavaObject("com.mgpvr.migulogin.LormeroLogin");
                }

                return loginObject;
            }
        }

        public AndroidJavaObject LormeRoApplicationObj
        {
            get
            {
                if (lormeRoApplicationObj == null)
                {
                    var applicationClass = new AndroidJavaClass("com.mgpvr.migulogin.LormeRoApplication");
                    // Reads a static field of the Java class rather than constructing an instance,
                    // so the Java side must have set it before first access. A null read is
                    // retried next time.
                    lormeRoApplicationObj = applicationClass.GetStatic<AndroidJavaObject>("lormeRoApplication");
                }

                return lormeRoApplicationObj;
            }
        }


        public AndroidJavaClass LoginClass
        {
            get
            {
                if (loginClass == null)
                {
                    // Same Java class as LoginObject, but as a class handle, so only static
                    // members are reachable through it.
                    loginClass = new AndroidJavaClass("com.mgpvr.migulogin.LormeroLogin");
                }

                return loginClass;
            }
        }

        public AndroidJavaObject EncryptObject
        {
            get
            {
                if (encryptObject == null)
                {
                    // Constructed once with the default constructor and kept for the container's
                    // lifetime.
                    encryptObject = new AndroidJavaObject("com.mgpvr.miguvideoencrypt.LormeroVideoEncrypt");
                }

                return encryptObject;
            }
        }


        public AndroidJavaClass RSAClass
        {
            get
            {
                if (rsaClass == null)
                {
                    rsaClass = new AndroidJavaClass("com.mgpvr.migulogin.RSA");
                }

                return rsaClass;
            }
        }


        public AndroidJavaClass CommonUtils
        {
            get
            {
                if (commonUtils == null)
                {
                    commonUtils = new AndroidJavaClass("com.mgpvr.miguutils.CommonUtils");
                }

                return commonUtils;
            }
        }

        public AndroidJavaClass BroadcastRegisterManager
        {
            get
            {
                if (broadcastRegisterManager == null)
                {
                    broadcastRegisterManager =
                        new AndroidJavaClass("com.mgpvr.migureceiver.BroadcastRegisterManager");
                }

                return broadcastRegisterManager;
            }
        }

        public AndroidJavaClass Mp4Downloader
        {
            get
            {
                if (mp4Downloader == null)
                {
                    mp4Downloader = new AndroidJavaClass("com.mgpvr.miguutils.Mp4Downloader");
                }

                return mp4Downloader;
            }
        }

        public AndroidJavaClass Statistic
        {
            get
            {
                if (statistic == null)
                {
                    statistic = new AndroidJavaClass("com.mgpvr.lormeroStatistics.Statistics");
                }

                return statistic;
            }
        }

        public AndroidJavaClass MGPlayer
        {
            get
            {
                if (mgPlayer == null)
                {
                    mgPlayer = new AndroidJavaClass("com.lormero.migumediaplayer.MGPlayer");
                }

                return mgPlayer;
            }
        }

        public AndroidJavaObject LormeroVoice
        {
            get
            {
                if (lormeroVoice == null)
                {
                    // Obtains the object from the static getInstance factory instead of a
                    // constructor; the intermediate class handle is not kept.
                    lormeroVoice = new AndroidJavaClass("com.mgpvr.lormeroVoice.LormeroVoice")
                        .CallStatic<AndroidJavaObject>("getInstance");
                }

                return lormeroVoice;
            }
        }




        public AndroidJavaObject DrmBroadCast
        {
            get
            {
                if (drmBroadCast == null)
                {
                    // Creates a receiver instance with its no-argument constructor; this getter
                    // itself does not register it.
                    drmBroadCast = new AndroidJavaObject("com.mgpvr.lormeroDrmBroadcastReceiver.DRMBroadcastReceiver");
                }

                return drmBroadCast;
            }
        }


        public AndroidJavaClass AndroidUiLogin
        {
            get
            {
                if (androidUiLogin == null)
                {
                    androidUiLogin = new AndroidJavaClass("com.mgpvr.miguloginui.common.LormeroLoginSpUtils");
                }

                return androidUiLogin;
            }
        }

        public AndroidJavaClass LormeroBvrUnityHelper
        {
            get
            {
                if (lormeroBvrUnityHelper == null)
                {
                    lormeroBvrUnityHelper =
                        new AndroidJavaClass("com.mgpvr.miguloginui.common.LormeroBvrUnityHelper");
                }

                return lormeroBvrUnityHelper;
            }
        }


        public AndroidJavaClass AliypayHelper
        {
            get
            {
                // Same lazy pattern as the other properties, written without braces.
                if (aliypayHelper == null)
                    aliypayHelper = new AndroidJavaClass("com.mgpvr.alipay.Alipay");
                return aliypayHelper;
            }
        }
    }
}
