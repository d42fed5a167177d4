/*
 * Adds a part to the catalog as an undoable command. Execute copies the part's image, and the
 * drawing named after its family id in the image's folder, into the catalog's temporary image and
 * drawing folders. It then points the part at the copied image, adds the part and deletes the
 * original folder. AddPart fills the family tree node through the ref field, and Undo and Redo
 * reuse that node, so Execute must run before either.
 */
using System;
using System.IO;

using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;

namespace Autodesk.Aec.Content.CatalogEditor.Command
{
    public class AddPartCommand : ICommandBase
    {
        private PartViewModel part;
        private CatalogViewModel catalogViewModel;
        private TreeNodeViewModel partFamilyNodeViewModel;

        public AddPartCommand(PartViewModel part, CatalogViewModel catalogViewModel)
        {
            this.part = part;
            this.catalogViewModel = catalogViewModel;

            // Property-change notifications are switched on before the part enters the catalog.
            this.part.IsDisablePropertyChanged = false;
        }
        public bool Execute()
        {
            //save image&dwg for catalog path
            string tempCatalogRootPath = catalogViewModel.GetCatalogTempPath();
            string imgSavePath = Path.Combine(tempCatalogRootPath, ConstStringDefinition.FOLDER_NAME_IMG);
            string dwgSavePath = Path.Combine(tempCatalogRootPath, ConstStringDefinition.FOLDER_NAME_DWG);
            if (!Directory.Exists(imgSavePath))
            {
                Directory.CreateDirectory(imgSavePath);
            }
            if (!Directory.Exists(dwgSavePath))
            {
                Directory.CreateDirectory(dwgSavePath);
            }

            string deletePath = null;
            if (part.ImagePath != null)
            {
                deletePath = Path.GetDirectoryName(part.ImagePath);

                string partFamily = part.PartFamilyId;
                // Example: imgSavePath T\img and family id F1 give T\img\F1.PNG. An existing file
                // there is kept, not overwritten, but ImagePath is still repointed to it.
                string imagePath = String.Format("{0}\\{1}.PNG", imgSavePath, partFamily);
                if (!File.Exists(imagePath))
                {
                    if (File.Exists(part.ImagePath))
                    {
                        File.Copy(part.ImagePath, imagePath, true);
                    }
                }
                part.ImagePath = imagePath;

                //save dwg to Dwg tempPath
                string partDWGPath = String.Format("{0}\\{1}.DWG", deletePath, partFamily);
                string savepath = String.Format("{0}\\{1}.DWG", dwgSavePath, partFamily);
                if (!File.Exists(savepath))
                {
                    if (File.Exists(partDWGPath))
                    {
                        File.Copy(partDWGPath, savepath, true);
                    }
                }
            }

            catalogViewModel.AddPart(part, ref partFamilyNodeViewModel);

            try
            {
                // Deletion runs only after the part was added with its new ImagePath; a failure is
                // only logged, so Execute still returns true.
                if (!string.IsNullOrEmpty(deletePath))
                {
                    Directory.Delete(deletePath, true);
                }
            }
            catch (System.Exception ex)
            {
                EditorHelper.LogErrorTrace(ex.Message);
            }
            return true;
        }

        public void Undo()
        {            
            catalogViewModel.RevertAddPart(part, ref partFamilyNodeViewModel);
        }

        public void Redo()
        {            
            catalogViewModel.AddPart(part, ref partFamilyNodeViewModel);
        }
    }
}
