// The library's files are written against the SDK's implicit usings; these are the ones they rely on.
global using System;
global using System.Collections.Generic;
global using System.IO;
global using System.Linq;
global using System.Threading;
global using System.Threading.Tasks;
