// Stand-in for Xbim.IO's model (XbimModel), its instance collection and read-write transactions:
// entities are created, rolled back when a transaction ends uncommitted, checked for missing
// required attributes, and saved as an IFC (STEP) file or a zipped one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Xbim.Ifc2x3.ActorResource;
using Xbim.Ifc2x3.Kernel;
using Xbim.Ifc2x3.UtilityResource;
using Xbim.XbimExtensions;
using Xbim.XbimExtensions.Interfaces;

namespace Xbim.IO
{
    public enum XbimStorageType
    {
        IFC,
        IFCXML,
        IFCZIP
    }

    public class XbimInstanceCollection : IEnumerable<IPersistIfcEntity>
    {
        private readonly XbimModel model;
        internal readonly List<PersistIfcEntity> Items = new List<PersistIfcEntity>();
        private int nextLabel = 1;

        internal XbimInstanceCollection(XbimModel model)
        {
            this.model = model;
        }

        /// <summary>Creates an entity in the open transaction; a root entity gets a new GlobalId
        /// and the model's owner history.</summary>
        public T New<T>() where T : PersistIfcEntity, new()
        {
            XbimReadWriteTransaction txn = model.CurrentTransaction;
            if (txn == null)
                throw new InvalidOperationException("Entities can only be created inside a transaction");
            T e = Add(new T());
            if (e is IfcRoot root)
            {
                root.GlobalId = IfcGloballyUniqueId.NewId();
                root.OwnerHistory = model.OwnerHistory;
            }
            txn.Created.Add(e);
            return e;
        }

        internal T Add<T>(T e) where T : PersistIfcEntity
        {
            e.EntityLabel = nextLabel++;
            e.ModelOf = model;
            Items.Add(e);
            return e;
        }

        public IEnumerable<T> OfType<T>() => Items.OfType<T>();

        public int Count => Items.Count;

        public IEnumerator<IPersistIfcEntity> GetEnumerator() => Items.Cast<IPersistIfcEntity>().GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class XbimReadWriteTransaction : IDisposable
    {
        private readonly XbimModel model;
        internal readonly List<PersistIfcEntity> Created = new List<PersistIfcEntity>();
        private bool done;

        internal XbimReadWriteTransaction(XbimModel model, string name)
        {
            this.model = model;
            Name = name;
        }

        public string Name { get; }

        /// <summary>The entities this transaction created.</summary>
        public IEnumerable<IPersistIfcEntity> Modified() => Created.ToList();

        public void Commit()
        {
            done = true;
            model.End(this);
        }

        /// <summary>Ends the transaction; uncommitted, the entities it created are taken out again.</summary>
        public void Dispose()
        {
            if (done)
                return;
            done = true;
            foreach (PersistIfcEntity e in Created)
                model.Instances.Items.Remove(e);
            model.End(this);
        }
    }

    public class XbimModel : IDisposable
    {
        private readonly Stack<XbimReadWriteTransaction> transactions = new Stack<XbimReadWriteTransaction>();
        private IfcOwnerHistory ownerHistory;

        private XbimModel()
        {
            Instances = new XbimInstanceCollection(this);
        }

        /// <summary>A model held in memory, with an owning user and application to fill in.</summary>
        public static XbimModel CreateTemporaryModel()
        {
            XbimModel m = new XbimModel();
            m.DefaultOwningUser = m.Instances.Add(new IfcPersonAndOrganization
            {
                ThePerson = m.Instances.Add(new IfcPerson()),
                TheOrganization = m.Instances.Add(new IfcOrganization { Name = "" })
            });
            m.DefaultOwningApplication = m.Instances.Add(new IfcApplication
            {
                ApplicationDeveloper = m.Instances.Add(new IfcOrganization { Name = "" }),
                Version = "",
                ApplicationFullName = "",
                ApplicationIdentifier = ""
            });
            return m;
        }

        public XbimInstanceCollection Instances { get; }

        public IfcPersonAndOrganization DefaultOwningUser { get; private set; }

        public IfcApplication DefaultOwningApplication { get; private set; }

        public IfcProject IfcProject => Instances.OfType<IfcProject>().FirstOrDefault();

        internal XbimReadWriteTransaction CurrentTransaction => transactions.Count > 0 ? transactions.Peek() : null;

        internal IfcOwnerHistory OwnerHistory
        {
            get
            {
                if (ownerHistory == null || !Instances.Items.Contains(ownerHistory))
                {
                    ownerHistory = Instances.Add(new IfcOwnerHistory
                    {
                        OwningUser = DefaultOwningUser,
                        OwningApplication = DefaultOwningApplication,
                        ChangeAction = IfcChangeActionEnum.ADDED,
                        CreationDate = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds
                    });
                    CurrentTransaction?.Created.Add(ownerHistory);
                }
                return ownerHistory;
            }
        }

        public XbimReadWriteTransaction BeginTransaction(string name)
        {
            XbimReadWriteTransaction t = new XbimReadWriteTransaction(this, name);
            transactions.Push(t);
            return t;
        }

        internal void End(XbimReadWriteTransaction t)
        {
            if (transactions.Count > 0 && transactions.Peek() == t)
                transactions.Pop();
        }

        /// <summary>Writes one line per required attribute left empty; returns how many.</summary>
        public int Validate(IEnumerable<IPersistIfcEntity> entities, TextWriter log)
        {
            int errors = 0;
            foreach (PersistIfcEntity e in entities.OfType<PersistIfcEntity>())
            {
                foreach (string a in e.MissingAttributes())
                {
                    log.WriteLine("#{0}={1}: required attribute {2} has no value", e.EntityLabel, e.StepName, a);
                    errors++;
                }
            }
            return errors;
        }

        /// <summary>Saves the model as an IFC2X3 STEP file, or that file zipped (IFCZIP).</summary>
        public void SaveAs(string fileName, XbimStorageType storageType)
        {
            switch (storageType)
            {
                case XbimStorageType.IFC:
                    File.WriteAllText(fileName, ToStep(Path.GetFileName(fileName)), Encoding.ASCII);
                    break;
                case XbimStorageType.IFCZIP:
                    using (FileStream fs = File.Create(fileName))
                    using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Create))
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry(Path.ChangeExtension(Path.GetFileName(fileName), ".ifc")).Open(), Encoding.ASCII))
                        w.Write(ToStep(Path.GetFileName(fileName)));
                    break;
                default:
                    throw new NotSupportedException("The IFC stand-in saves " + storageType + " as neither STEP nor zipped STEP");
            }
        }

        private string ToStep(string name)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("ISO-10303-21;\n");
            sb.Append("HEADER;\n");
            sb.Append("FILE_DESCRIPTION(('ViewDefinition [CoordinationView]'),'2;1');\n");
            sb.Append("FILE_NAME(").Append(PersistIfcEntity.Quote(name)).Append(',')
              .Append(PersistIfcEntity.Quote(DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture)))
              .Append(",(").Append(PersistIfcEntity.Quote(DefaultOwningUser.ThePerson.FamilyName ?? "")).Append("),(")
              .Append(PersistIfcEntity.Quote(DefaultOwningUser.TheOrganization.Name ?? "")).Append("),'',")
              .Append(PersistIfcEntity.Quote(DefaultOwningApplication.ApplicationFullName ?? "")).Append(",'');\n");
            sb.Append("FILE_SCHEMA(('IFC2X3'));\n");
            sb.Append("ENDSEC;\n");
            sb.Append("DATA;\n");
            foreach (PersistIfcEntity e in Instances.Items)
                sb.Append(e.ToStep()).Append('\n');
            sb.Append("ENDSEC;\n");
            sb.Append("END-ISO-10303-21;\n");
            return sb.ToString();
        }

        public void Close()
        {
            while (transactions.Count > 0)
                transactions.Peek().Dispose();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
