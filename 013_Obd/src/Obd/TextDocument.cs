/*
 * Loads a text file into a document that raises property-change events. LoadFileAsync opens the
 * file read-only, and ReadAllTextAsync copies it line by line into one string. The full path is
 * set on the returned document afterwards, because the constructor takes only the name and the
 * text.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Obd
{
    public partial class TextDocument : INotifyPropertyChanged
    {
        public const string Tag="obds";
        int progress;

        CancellationTokenSource cancellation;
        StringBuilder buffer;

        public event PropertyChangedEventHandler PropertyChanged;
        string name,path,text;
        bool isModified,isReadOnly=false;

        public static async Task<TextDocument> LoadFileAsync(string path)
        {
            var document=await ReadAllTextAsync(Path.GetFileName(path),new FileStream(path,FileMode.Open,FileAccess.Read)).ConfigureAwait(false);
            document.path=path;

            return document;
        }

        TextDocument(string name,string text)
        {
            this.name=name;this.text=text;
        }

        static async Task<TextDocument> ReadAllTextAsync(string name,Stream stream)
        {
            var builder=new StringBuilder();

            // Disposing the reader also closes the file stream that LoadFileAsync opened.
            using var reader=new StreamReader(stream);
            string line;

            // ReadLineAsync drops each line ending, and AppendLine adds Environment.NewLine in its
            // place. Mixed endings therefore come out uniform, and a last line without an ending
            // gains one.
            while((line=await reader.ReadLineAsync().ConfigureAwait(false))!=null)
            {
                builder.AppendLine(line);
            }

            return new TextDocument(name,builder.ToString());
        }
    }
}
