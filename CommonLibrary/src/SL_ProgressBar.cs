/*
 * Shows a small modeless window with a caption and a progress bar while long work runs on the
 * calling thread. Init stores the caption and the step count, and Run builds the window from those
 * stored values, so Init must come first. SetLabel changes the text and advances the bar by one
 * step, and Stop closes and disposes the window. Every change is followed by Refresh, so the
 * window is painted even while the caller keeps the thread busy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonLibrary
{
    /// <summary>
    /// Окно "подождите" на время долгой операции
    /// </summary>
    public class SL_ProgressBar
    {
        private string caption = "";
        private int steps = 1;
        private Form form;
        private Label label;
        private ProgressBar bar;

        /// <summary>
        /// Задать заголовок и число шагов
        /// </summary>
        public void Init(string caption, int steps)
        {
            this.caption = caption;
            // A step count of zero or less becomes 1, so the bar always has a positive maximum.
            this.steps = Math.Max(steps, 1);
        }

        /// <summary>
        /// Показать окно
        /// </summary>
        public void Run()
        {
            // Calling Run again while the window is open does nothing; after Stop, Run builds a
            // new window.
            if (form != null)
                return;
            form = new Form();
            form.Text = caption;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.ControlBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ClientSize = new Size(320, 70);
            label = new Label();
            label.Location = new Point(10, 8);
            label.Size = new Size(300, 20);
            label.Text = caption;
            bar = new ProgressBar();
            bar.Location = new Point(10, 36);
            bar.Size = new Size(300, 20);
            bar.Maximum = steps;
            bar.Step = 1;
            form.Controls.Add(label);
            form.Controls.Add(bar);
            form.Show();
            form.Refresh();
        }

        /// <summary>
        /// Показать ход операции
        /// </summary>
        public void SetLabel(string text)
        {
            if (form == null)
                return;
            label.Text = text;
            // The bar wraps around. With 50 steps it reaches 50 on the 50th call, and the 51st
            // call resets it to the minimum before stepping it to 1.
            if (bar.Value >= bar.Maximum)
                bar.Value = bar.Minimum;
            bar.PerformStep();
            form.Refresh();
        }

        /// <summary>
        /// Закрыть окно
        /// </summary>
        public void Stop()
        {
            if (form == null)
                return;
            form.Close();
            form.Dispose();
            // Clearing the field makes later SetLabel and Stop calls do nothing and lets Run start
            // again.
            form = null;
        }
    }
}
