// Serves FormMain.Designer.cs and FormMain.WindowsAndTray.cs, which have no using lines.
global using System;
global using System.Collections.Generic;
global using System.Drawing;
global using System.Linq;
global using System.Windows.Forms;
global using PelsaTec.Settings;
global using PelsaTec.Helpers;
global using System.IO;
global using System.Threading.Tasks;
global using PelsaTec.Languages;
global using PelsaTec.Interop.Strings;
global using PelsaTec.Oracle.Models;
global using PelsaTec.Oracle.Helpers;
global using PelsaTec.Themes;
global using PelsaTec.Helpers.Forms;
global using PelsaTec.Helpers.Passwords;
