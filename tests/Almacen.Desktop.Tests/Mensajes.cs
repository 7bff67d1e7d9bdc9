using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Almacen.Desktop.Tests
{
    /// <summary>
    /// While it lives, every message box the program shows on this thread is read and answered with its
    /// first button (OK / Sí), so a test that runs the program's code does not wait for a person.
    /// Forms other than message boxes that open modally are closed too, with their title recorded.
    /// </summary>
    public sealed class Mensajes : IDisposable
    {
        public readonly List<string> Textos = new List<string>();
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly HashSet<Form> abiertas;

        public Mensajes()
        {
            abiertas = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || abiertas.Contains(f)) continue;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // Mono's message box draws its text itself and keeps it in a private field.
                        Textos.Add(f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as string ?? f.Text);
                        Button boton = Todos(f).OfType<Button>().OrderBy(b => b.Left).FirstOrDefault();
                        if (boton != null) boton.PerformClick(); else f.Close();
                    }
                    else
                    {
                        Textos.Add(f.Text);
                        f.Close();
                    }
                }
            };
            timer.Start();
        }

        private static IEnumerable<Control> Todos(Control c) => c.Controls.Cast<Control>().SelectMany(h => new[] { h }.Concat(Todos(h)));

        public void Dispose() => timer.Dispose();
    }
}
