/*
 * Drives a COM automation server through static calls: project creation goes to the application
 * object, and wrapper and build-target edits go to a plugin obtained from that application. Both
 * objects are cached in static fields and reused across calls.
 */
using System;

namespace NationalInstruments.TestStand.ConversionUtility.Helper
{
    public class ConversionUtilityHelper
    {
        private static NationalInstruments.LVNXG.COMServer.Interfaces.ILVNXGApplication _mAppInstance;
        private static NationalInstruments.TestStandCOMPlugin.Interfaces.ITestStandNXGUtilities _mTsPlugin;

        /// <summary>
        /// Returns the cached application while it reports itself valid. Otherwise, including when
        /// the check throws, it clears the cache and creates a fresh instance from the ProgID.
        /// </summary>
        private static NationalInstruments.LVNXG.COMServer.Interfaces.ILVNXGApplication GetLVNXGAppInstance()
        {
            try
            {
                if (!_mAppInstance.IsValid)
                    _mAppInstance = null;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                _mAppInstance = null;
            }
            if (_mAppInstance != null)
                return _mAppInstance;
            _mAppInstance = Activator.CreateInstance(Type.GetTypeFromProgID("NationalInstruments.LVNXG.COMServer.Interfaces.LVNXGApplication")) as NationalInstruments.LVNXG.COMServer.Interfaces.ILVNXGApplication;
            return _mAppInstance;
        }

        /// <summary>
        /// The plugin comes from the application's plugin collection, so its validity follows the
        /// application's.
        /// </summary>
        private static NationalInstruments.TestStandCOMPlugin.Interfaces.ITestStandNXGUtilities GetTSCOMPlugin()
        {
            try
            {
                if (!_mAppInstance.IsValid)
                    _mAppInstance = null;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                _mAppInstance = null;
            }
            // The cached plugin is reused only while the application survived the validity check.
            // After a reset, the plugin is fetched again from the new application.
            if (_mTsPlugin != null && _mAppInstance != null)
                return _mTsPlugin;
            _mTsPlugin = GetLVNXGAppInstance().GetPlugins().GetTestStandNXGCOMPlugin() as NationalInstruments.TestStandCOMPlugin.Interfaces.ITestStandNXGUtilities;
            return _mTsPlugin;
        }

        public static void CreateWrapperVI(string projectPath, string qualifiedName, string newPath, string target)
        {
            GetTSCOMPlugin().CreateWrapperVIandAddToProject(projectPath, qualifiedName, newPath, target);
        }

        public static void SetBuildTargetsToGLL(string projectPath)
        {
            GetTSCOMPlugin().UpdateBuildTargetsToGLL(projectPath);
        }

        public static object CreateProject(string projectPath)
        {
            return GetLVNXGAppInstance().CreateProject(projectPath);
        }

    }
}
