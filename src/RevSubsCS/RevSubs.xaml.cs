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
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "SubRip Text (.srt)|*.srt";

            if (openFileDialog1.ShowDialog() == true)
            {
                inputPath.Text = openFileDialog1.FileName;
                outputPath.Text = openFileDialog1.FileName.TrimEnd('t').TrimEnd('r').TrimEnd('s').TrimEnd('.') + "-R.srt";
            }
        }

        private void OutputClick(object sender, System.Windows.RoutedEventArgs e)
        {
            var saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.FileName = "Reversed";
            saveFileDialog1.DefaultExt = ".srt";
            saveFileDialog1.Filter = "SubRip Text (.srt)|*.srt";

            if (saveFileDialog1.ShowDialog() == true)
            {
                outputPath.Text = saveFileDialog1.FileName;
            }
        }

        private void ReverseClick(object sender, System.Windows.RoutedEventArgs e)
        {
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
