#:project src/NationalInstruments.ConversionUtility.Helper
// Runs the helper's three jobs as the TestStand conversion utility does, on the stand-in of stubs/LVNXG.cs.
using System.Reflection;
using NationalInstruments.TestStand.ConversionUtility.Helper;

typeof(ConversionUtilityHelper).GetField("_mAppInstance", BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, new NationalInstruments.LVNXG.COMServer.Interfaces.LVNXGApplication());
ConversionUtilityHelper.CreateProject(args[0]);
ConversionUtilityHelper.CreateWrapperVI(args[0], args[1], args[2], args[3]);
ConversionUtilityHelper.SetBuildTargetsToGLL(args[0]);
