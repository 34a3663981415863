using System;
using System.Collections.Generic;
using System.Windows.Forms;

static class MessageBoxes
{
    // Runs action, closing each modal message box that it shows (Mono's MessageBoxForm) and
    // returning their texts.
    public static List<string> Closed(Action action)
    {
        var texts = new List<string>();
        using (var timer = new Timer { Interval = 50 })
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms)
                {
                    if (!box.Modal) continue;
                    texts.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                    box.Close();
                    break;
                }
            };
            timer.Start();
            action();
        }
        return texts;
    }
}
