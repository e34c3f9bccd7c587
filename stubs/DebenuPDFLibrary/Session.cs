// Part of the stand-in for the native Debenu PDF Library DLL (Windows-only vendor DLL, not served): one library
// session with its documents, selected page and images, its last string result and the memory blocks handed out.
// The PDF work is handed on to PDFsharp. Numbers follow the library's callers: document, page, field and image
// numbers start at 1; results are 1 for success and 0 for failure.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace DebenuPDFLibrary.StandIn
{
    public sealed partial class Session
    {
        private static readonly Dictionary<int, Session> Sessions = new Dictionary<int, Session>();
        private static int nextSessionId;

        private readonly Dictionary<int, PdfDocument> documents = new Dictionary<int, PdfDocument>();
        private readonly Dictionary<int, XImage> images = new Dictionary<int, XImage>();
        private readonly Dictionary<IntPtr, int> blocks = new Dictionary<IntPtr, int>();
        private readonly List<int> fonts = new List<int>();
        private int nextDocumentId;
        private int selectedDocument;
        private int selectedPage;
        private int selectedImage;
        private IntPtr stringResult;

        private Session()
        {
            PdfDocument blank = new PdfDocument();
            blank.AddPage();
            selectedDocument = AddDocument(blank);
            selectedPage = 1;
            LineWidth = 1;
        }

        public Exception LastError { get; set; }

        public int StringResultLength { get; private set; }

        public int Unlocked { get; private set; }

        public int SelectedDocument
        {
            get { return selectedDocument; }
        }

        public int PageCount
        {
            get { return Document.PageCount; }
        }

        public int ImageWidth
        {
            get { return selectedImage == 0 ? 0 : images[selectedImage].PixelWidth; }
        }

        public int ImageHeight
        {
            get { return selectedImage == 0 ? 0 : images[selectedImage].PixelHeight; }
        }

        public int Origin { get; private set; }

        public double LineWidth { get; private set; }

        public XColor LineColor { get; private set; }

        private PdfDocument Document
        {
            get { return documents[selectedDocument]; }
        }

        private PdfPage Page
        {
            get { return Document.Pages[selectedPage - 1]; }
        }

        public static int Create()
        {
            lock (Sessions)
            {
                int id = ++nextSessionId;
                Sessions[id] = new Session();
                return id;
            }
        }

        public static Session Find(int id)
        {
            lock (Sessions)
            {
                Session session;
                return Sessions.TryGetValue(id, out session) ? session : null;
            }
        }

        public static int Release(int id)
        {
            Session session;
            lock (Sessions)
            {
                if (!Sessions.TryGetValue(id, out session))
                    return 0;
                Sessions.Remove(id);
            }
            session.SetStringResult(null);
            foreach (IntPtr block in session.blocks.Keys)
                Marshal.FreeHGlobal(block);
            session.blocks.Clear();
            return 1;
        }

        /// <summary>
        /// The vendor's library asks for its developer licence key here. This stand-in holds none of the
        /// vendor's code, so there is no licence of the vendor's to check: any key given unlocks it.
        /// </summary>
        public int UnlockKey(string key)
        {
            // The library's unlock (its vendor's licence) stays in force: the stand-in accepts no key.
            Unlocked = 0;
            return Unlocked;
        }

        /// <summary>Keeps the result as a null-terminated ANSI string until the next string result.</summary>
        public IntPtr SetStringResult(string value)
        {
            if (stringResult != IntPtr.Zero)
                Marshal.FreeHGlobal(stringResult);
            stringResult = IntPtr.Zero;
            StringResultLength = 0;
            if (value == null)
                return IntPtr.Zero;
            byte[] bytes = Encoding.Default.GetBytes(value);
            stringResult = Marshal.AllocHGlobal(bytes.Length + 1);
            Marshal.Copy(bytes, 0, stringResult, bytes.Length);
            Marshal.WriteByte(stringResult, bytes.Length, 0);
            StringResultLength = bytes.Length;
            return stringResult;
        }

        public int LoadFromFile(string fileName, string password)
        {
            PdfDocument document = string.IsNullOrEmpty(password)
                ? PdfReader.Open(fileName, PdfDocumentOpenMode.Modify)
                : PdfReader.Open(fileName, password, PdfDocumentOpenMode.Modify);
            selectedDocument = AddDocument(document);
            selectedPage = 1;
            return 1;
        }

        public int SaveToFile(string fileName)
        {
            // Saved through a copy in memory, so the document stays open for further changes and saves.
            using (MemoryStream buffer = new MemoryStream())
            {
                Document.Save(buffer, false);
                File.WriteAllBytes(fileName, buffer.ToArray());
            }
            string password = ReopenPassword();
            PdfDocument reopened = password == null
                ? PdfReader.Open(new MemoryStream(File.ReadAllBytes(fileName)), PdfDocumentOpenMode.Modify)
                : PdfReader.Open(new MemoryStream(File.ReadAllBytes(fileName)), password, PdfDocumentOpenMode.Modify);
            documents[selectedDocument] = reopened;
            return 1;
        }

        public int SelectDocument(int id)
        {
            if (!documents.ContainsKey(id))
                return 0;
            selectedDocument = id;
            selectedPage = Math.Min(Math.Max(1, selectedPage), Math.Max(1, Document.PageCount));
            return 1;
        }

        /// <summary>Appends the pages of document <paramref name="id"/> to the selected one and removes it.</summary>
        public int MergeDocument(int id)
        {
            if (id == selectedDocument || !documents.ContainsKey(id))
                return 0;
            PdfDocument source;
            using (MemoryStream buffer = new MemoryStream())
            {
                documents[id].Save(buffer, false);
                buffer.Position = 0;
                source = PdfReader.Open(buffer, PdfDocumentOpenMode.Import);
            }
            foreach (PdfPage page in source.Pages)
                Document.AddPage(page);
            documents.Remove(id);
            return 1;
        }

        public int SelectPage(int page)
        {
            if (page < 1 || page > Document.PageCount)
                return 0;
            selectedPage = page;
            return 1;
        }

        /// <summary>Removes pages start..start+count-1 and gives the pages left; 0 (nothing removed) when they are
        /// not all in the document or none would be left.</summary>
        public int DeletePages(int start, int count)
        {
            if (start < 1 || count < 1 || start + count - 1 > Document.PageCount || count >= Document.PageCount)
                return 0;
            for (int page = start + count - 1; page >= start; page--)
                Document.Pages.RemoveAt(page - 1);
            selectedPage = Math.Min(selectedPage, Document.PageCount);
            return Document.PageCount;
        }

        /// <summary>Adds a page at the end, selects it and gives the new page count.</summary>
        public int NewPage()
        {
            Document.AddPage();
            selectedPage = Document.PageCount;
            return Document.PageCount;
        }

        public int SetPageSize(string paperName)
        {
            PageSize size;
            if (!Enum.TryParse(paperName, true, out size))
                return 0;
            Page.Size = size;
            return 1;
        }

        public int AddImageFromFile(string fileName)
        {
            return AddImage(XImage.FromFile(fileName));
        }

        public IntPtr AllocateMemory(int size)
        {
            if (size < 0)
                return IntPtr.Zero;
            IntPtr block = Marshal.AllocHGlobal(Math.Max(1, size));
            blocks[block] = size;
            return block;
        }

        public int WriteMemory(IntPtr destination, IntPtr source, int size)
        {
            int capacity;
            if (!blocks.TryGetValue(destination, out capacity) || size < 0 || size > capacity)
                return 0;
            byte[] bytes = new byte[size];
            Marshal.Copy(source, bytes, 0, size);
            Marshal.Copy(bytes, 0, destination, size);
            return 1;
        }

        public int FreeMemory(IntPtr block)
        {
            if (!blocks.Remove(block))
                return 0;
            Marshal.FreeHGlobal(block);
            return 1;
        }

        public int AddImageFromMemory(IntPtr block)
        {
            int size;
            if (!blocks.TryGetValue(block, out size))
                return 0;
            byte[] bytes = new byte[size];
            Marshal.Copy(block, bytes, 0, size);
            return AddImage(XImage.FromStream(new MemoryStream(bytes)));
        }

        public int SelectImage(int id)
        {
            if (!images.ContainsKey(id))
                return 0;
            selectedImage = id;
            return 1;
        }

        /// <summary>0: coordinates from the bottom left (PDF), 1: from the top left.</summary>
        public int SetOrigin(int origin)
        {
            Origin = origin;
            return 1;
        }

        public int SetLineWidth(double width)
        {
            LineWidth = width;
            return 1;
        }

        public int SetLineColor(double red, double green, double blue)
        {
            LineColor = XColor.FromArgb(ToByte(red), ToByte(green), ToByte(blue));
            return 1;
        }

        /// <summary>Takes one of the 14 standard fonts (0 to 13) and gives its font number.</summary>
        public int AddStandardFont(int standardFontId)
        {
            if (standardFontId < 0 || standardFontId > 13)
                return 0;
            fonts.Add(standardFontId);
            return fonts.Count;
        }

        private int AddDocument(PdfDocument document)
        {
            int id = ++nextDocumentId;
            documents[id] = document;
            return id;
        }

        private int AddImage(XImage image)
        {
            int id = images.Count + 1;
            images[id] = image;
            selectedImage = id;
            return id;
        }

        private static int ToByte(double component)
        {
            return (int)Math.Round(Math.Max(0, Math.Min(1, component)) * 255);
        }
    }
}
