// Stand-in for the Gapi image search client and the web image search behind it, which cannot be
// had here. It searches the local folder named by the environment variable GAPI_IMAGE_DIR.
using System;
using System.Collections.Generic;
using System.IO;

namespace Gapi.Search
{
    public enum ImageFileType { PNG }

    public class ImageSearchOptions
    {
        public ImageFileType FileType;
    }

    public class SearchResult
    {
        public string Url;
    }

    public class SearchResults
    {
        public List<SearchResult> Items = new List<SearchResult>();
    }

    public static class Searcher
    {
        /// <summary>
        /// Gives the file:// URLs of the folder's files of the wanted type whose names contain
        /// every word of the query, case ignored.
        /// </summary>
        public static SearchResults Search(ImageSearchOptions options, string query)
        {
            string dir = Environment.GetEnvironmentVariable("GAPI_IMAGE_DIR");
            if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
                throw new DirectoryNotFoundException("GAPI_IMAGE_DIR: " + dir);
            string[] words = query.ToUpper().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string ext = "." + options.FileType.ToString();
            SearchResults results = new SearchResults();
            string[] files = Directory.GetFiles(dir);
            Array.Sort(files);
            foreach (string file in files)
            {
                string name = Path.GetFileName(file).ToUpper();
                if (!name.EndsWith(ext) || !Array.TrueForAll(words, w => name.Contains(w)))
                    continue;
                results.Items.Add(new SearchResult() { Url = new Uri(file).AbsoluteUri });
            }
            return results;
        }
    }
}
