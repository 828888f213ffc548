// Plain stand-in for Lotus Notes (the Domino COM library), a host program that can't run here.
// A database is an XML file of this stand-in's own at the path the program gives: its folders,
// and its documents with their items and the folders they were put in. Databases made by real
// Notes can't be opened with it, only its own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Domino
{
    public class NotesSession
    {
        public bool ConvertMime { get; set; }

        /// <summary>The stand-in needs no Notes ID, so the password is not used.</summary>
        public void Initialize(string password)
        {
        }

        /// <summary>
        /// Opens the database file at path; a missing file throws unless createOnFail, which
        /// creates an empty one.
        /// </summary>
        public NotesDatabase GetDatabase(string server, string path, bool createOnFail)
        {
            if (!File.Exists(path))
            {
                if (!createOnFail)
                    throw new FileNotFoundException("Notes database not found.", path);
                return NotesDatabase.Create(path);
            }
            return new NotesDatabase(path, XDocument.Load(path));
        }
    }

    public class NotesDatabase
    {
        readonly string path;
        readonly XDocument xml;

        internal NotesDatabase(string path, XDocument xml)
        {
            if (xml.Root == null || xml.Root.Name != "database")
                throw new InvalidDataException(path + " is not a database of this stand-in.");
            this.path = path;
            this.xml = xml;
        }

        internal static NotesDatabase Create(string path)
        {
            NotesDatabase db = new NotesDatabase(path, new XDocument(new XElement("database")));
            db.Write();
            return db;
        }

        internal XElement Root { get { return xml.Root; } }

        internal void Write()
        {
            xml.Save(path);
        }

        /// <summary>A new, empty database file at path, returned open.</summary>
        public NotesDatabase CreateCopy(string server, string path, int maxSize)
        {
            return Create(path);
        }

        public NotesDocument CreateDocument()
        {
            return new NotesDocument(this, new XElement("document"));
        }

        /// <summary>The folders of the database, in the order they were made.</summary>
        public NotesView[] Views
        {
            get { return Root.Elements("folder").Select(f => new NotesView(this, (string)f.Attribute("name"))).ToArray(); }
        }

        /// <summary>The folder of that name, or null when there is none.</summary>
        public NotesView GetView(string name)
        {
            return Views.FirstOrDefault(v => v.Name == name);
        }
    }

    public class NotesDocument
    {
        readonly NotesDatabase db;
        readonly XElement element;

        internal NotesDocument(NotesDatabase db, XElement element)
        {
            this.db = db;
            this.element = element;
        }

        internal bool IsIn(string folder)
        {
            return element.Elements("in").Any(f => (string)f == folder);
        }

        public NotesItem ReplaceItemValue(string name, object value)
        {
            element.Elements("item").Where(i => (string)i.Attribute("name") == name).Remove();
            XElement item = new XElement("item", new XAttribute("name", name), Convert.ToString(value));
            element.Add(item);
            return new NotesItem(item);
        }

        public NotesItem GetFirstItem(string name)
        {
            XElement item = element.Elements("item").FirstOrDefault(i => (string)i.Attribute("name") == name);
            return item == null ? null : new NotesItem(item);
        }

        /// <summary>Writes the document to the database file.</summary>
        public bool Save(bool force, bool makeResponse, bool markRead)
        {
            if (element.Parent == null)
                db.Root.Add(element);
            db.Write();
            return true;
        }

        public void PutInFolder(string folder, bool createOnFail)
        {
            if (!db.Root.Elements("folder").Any(f => (string)f.Attribute("name") == folder))
            {
                if (!createOnFail)
                    throw new InvalidOperationException("No folder " + folder);
                db.Root.Add(new XElement("folder", new XAttribute("name", folder)));
            }
            if (!IsIn(folder))
                element.Add(new XElement("in", folder));
            if (element.Parent == null)
                db.Root.Add(element);
            db.Write();
        }

        internal static IEnumerable<NotesDocument> In(NotesDatabase db, string folder)
        {
            return db.Root.Elements("document").Select(d => new NotesDocument(db, d)).Where(d => d.IsIn(folder));
        }
    }

    public class NotesItem
    {
        readonly XElement element;

        internal NotesItem(XElement element)
        {
            this.element = element;
        }

        public string Text { get { return element.Value; } }

        public int ValueLength { get { return System.Text.Encoding.UTF8.GetByteCount(element.Value); } }
    }

    /// <summary>A folder: its documents in the order they were saved.</summary>
    public class NotesView
    {
        readonly NotesDatabase db;

        internal NotesView(NotesDatabase db, string name)
        {
            this.db = db;
            Name = name;
        }

        public string Name { get; private set; }

        public NotesViewNavigator CreateViewNav(int cacheSize)
        {
            return new NotesViewNavigator(NotesDocument.In(db, Name).ToList());
        }
    }

    public class NotesViewNavigator
    {
        readonly List<NotesDocument> documents;

        internal NotesViewNavigator(List<NotesDocument> documents)
        {
            this.documents = documents;
        }

        public NotesViewEntry GetFirstDocument()
        {
            return Entry(0);
        }

        /// <summary>The entry after the given one, or null past the last.</summary>
        public NotesViewEntry GetNextDocument(NotesViewEntry entry)
        {
            return Entry(entry.Index + 1);
        }

        NotesViewEntry Entry(int index)
        {
            return index < documents.Count ? new NotesViewEntry(documents[index], index) : null;
        }
    }

    public class NotesViewEntry
    {
        internal NotesViewEntry(NotesDocument document, int index)
        {
            Document = document;
            Index = index;
        }

        public NotesDocument Document { get; private set; }

        internal int Index { get; private set; }
    }
}
