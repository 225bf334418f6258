/*
 * Writes a Revit add-in manifest that registers a DLL lying beside the running program, saving it
 * under the current user's Revit Addins folder for one year. Main always passes "2016", and any
 * exception is shown in a message box.
 */
using System;
using System.Windows.Forms;

using Autodesk.RevitAddIns;
using System.IO;
using System.Reflection;

namespace TALNELIA {
	static class CreateManifest {
		[STAThread]
		static void Main(String[] args) {
			MakeManifest();
		}
		static void MakeManifest() {
			try {
				Manifest.MakeManifest("2016");
			}
			catch (Exception e) {
				// Any failure while building or saving the manifest is reported here instead of
				// propagating out of Main.
				MessageBox.Show(e.ToString());
			}
		}
	}

	public class Manifest {
		public static void MakeManifest(string year) {
			// set the path to the TALNELIA_Tools dll (assume in same folder as this code)
			System.IO.FileInfo TALNELIA_Tools_dll = new System.IO.FileInfo(
				System.IO.Path.GetDirectoryName(
					System.Reflection.Assembly.GetExecutingAssembly().Location
					) + "\\TALNELIA Tools for Revit.dll");

			// generate the manifest
			RevitAddInManifest RAM = new RevitAddInManifest();
			string vendor = "TALNELIA";

			String name = "TALNELIA Tools for Revit";
			// A new GUID is made on each run, so every rewrite of the manifest gives the add-in a
			// different id.
			RevitAddInApplication other = new
				RevitAddInApplication(name, TALNELIA_Tools_dll.FullName, System.Guid.NewGuid(), "TALNELIA.ExternalApplication.ExternalApplication", vendor);
			RAM.AddInApplications.Add(other);

			// save the manifest file in the Autodesk\Revit\Addins\(year) folder
			string dataDirectory =
				Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			// With year "2016" the file lands in
			// ApplicationData\Autodesk\Revit\Addins\2016\TALNELIA_Tools_for_Revit.addin.
			RAM.SaveAs(string.Format("{0}\\Autodesk\\Revit\\Addins\\{1}\\TALNELIA_Tools_for_Revit.addin",
				dataDirectory, year));
		}
	}
}
