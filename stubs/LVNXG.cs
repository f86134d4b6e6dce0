// Stand-in for LabVIEW NXG's COM interfaces (LabVIEW NXG and COM are not on Linux): it prints the job calls it gets.
using System;

namespace NationalInstruments.LVNXG.COMServer.Interfaces
{
    public interface ILVNXGApplication
    {
        bool IsValid { get; }
        ILVNXGPlugins GetPlugins();
        object CreateProject(string projectPath);
    }

    public interface ILVNXGPlugins
    {
        object GetTestStandNXGCOMPlugin();
    }

    public class LVNXGApplication : ILVNXGApplication, ILVNXGPlugins, NationalInstruments.TestStandCOMPlugin.Interfaces.ITestStandNXGUtilities
    {
        public bool IsValid { get; set; } = true;
        public ILVNXGPlugins GetPlugins() => this;
        public object GetTestStandNXGCOMPlugin() => this;

        /// <summary>
        /// This stub only prints the call and hands back the path it was given as the project
        /// object.
        /// </summary>
        public object CreateProject(string projectPath)
        {
            Console.WriteLine("CreateProject " + projectPath);
            return projectPath;
        }

        public void CreateWrapperVIandAddToProject(string projectPath, string qualifiedName, string newPath, string target) =>
            Console.WriteLine(string.Join(" ", "CreateWrapperVIandAddToProject", projectPath, qualifiedName, newPath, target));

        public void UpdateBuildTargetsToGLL(string projectPath) => Console.WriteLine("UpdateBuildTargetsToGLL " + projectPath);
    }
}

namespace NationalInstruments.TestStandCOMPlugin.Interfaces
{
    public interface ITestStandNXGUtilities
    {
        void CreateWrapperVIandAddToProject(string projectPath, string qualifiedName, string newPath, string target);
        void UpdateBuildTargetsToGLL(string projectPath);
    }
}
