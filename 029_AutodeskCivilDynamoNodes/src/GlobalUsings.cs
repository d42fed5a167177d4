// Usings the part's files take as given (implicit usings are off in this build).
global using System.Collections.Generic;
global using System.IO;
global using System.Linq;
