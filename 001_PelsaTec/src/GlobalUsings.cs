// Serves FormMain.Designer.cs and FormMain.11.cs, which have no using lines.
global using System;
global using System.Collections.Generic;
global using System.Drawing;
global using System.Linq;
global using System.Windows.Forms;
global using PelsaTec.Settings;
