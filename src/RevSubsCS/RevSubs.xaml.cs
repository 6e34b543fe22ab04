/*
 * Code-behind for the main window, wiring three buttons to two path text boxes. The input button
 * picks an .srt file and fills both boxes, proposing an output name beside the input. The output
 * button lets the user replace only the output path. The reverse button passes both boxes' text to
 * FilesReverse.ReverseFile and reports the result in a message box. The text boxes are the only
 * state the handlers share, so either path may also be typed by hand.
 */
using System;
using RevSubs.Properties;
using Microsoft.Win32;
using System.Windows.Controls;

namespace RevSubs
{
    public partial class MainWindow
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void InputClick(object sender, System.Windows.RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "SubRip Text (.srt)|*.srt";

            if (openFileDialog.ShowDialog() == true)
            {
                inputPath.Text = openFileDialog.FileName;
                // Each TrimEnd strips trailing copies of one character to drop the extension
                // before appending "-R.srt". For example, "movie.srt" becomes "movie" and then
                // "movie-R.srt".
                outputPath.Text = openFileDialog.FileName.TrimEnd('t').TrimEnd('r').TrimEnd('s').TrimEnd('.') + "-R.srt";
            }
        }

        private void OutputClick(object sender, System.Windows.RoutedEventArgs e)
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "Reversed";
            saveFileDialog.DefaultExt = ".srt";
            saveFileDialog.Filter = "SubRip Text (.srt)|*.srt";

            if (saveFileDialog.ShowDialog() == true)
            {
                outputPath.Text = saveFileDialog.FileName;
            }
        }

        private void ReverseClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Only emptiness is checked here; the paths are used exactly as they appear in the
            // boxes.
            if (inputPath.Text != "" && outputPath.Text != "")
            {
                FilesReverse.ReverseFile(inputPath.Text, outputPath.Text);
                System.Windows.MessageBox.Show("Reversed!  New file generated.", "Done", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
            }
            else
            {
                System.Windows.MessageBox.Show("No input or output", "Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
        }
    }
}
