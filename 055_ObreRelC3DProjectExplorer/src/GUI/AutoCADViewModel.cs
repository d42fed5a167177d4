/*
 * Lazily creates one shared AutoCAD view model instance on first access to Instance.
 */
namespace ObreRel.C3D.ProjectExplorer.GUI {

    public class AutoCADViewModel : ViewModel {
        private static AutoCADViewModel? myInstance = null;

        public static AutoCADViewModel Instance {
            get {
                return myInstance ??= new AutoCADViewModel();
            }
        }
    }
}
