/*
 * Keeps a list of parametric objects and the wireframe model built from them. Adding or removing
 * an object clears the wireframe, rebuilds it from every object under a new construction group in
 * the root group, and then raises the matching event. Saving writes a version byte, a
 * ContextLinker whose lists put the root group first, the wireframe, and then each object after
 * its type name. Loading reads the same order and recreates each object through ParametricFactory
 * from that name. CopyFrom clones another structure's wireframe and appends clean copies of its
 * objects.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet.MemoryBuffer;
using System.Linq;
using GlmSharp;

namespace Kernel.dotnet.Wireframe
{
    public class Structure
    {
        protected WireframeModel _wireframe;
        public Structure() : this(new WireframeModel()) { }
        public WireframeModel Wireframe { get { return _wireframe; } }
        private IList<ParametricObject> _Objects = new List<ParametricObject>();

        public Structure(WireframeModel wireframe)
        {
            _wireframe = wireframe;
        }
        /// <summary>
        /// Both contexts target this wireframe. The read context lists the source's elements with
        /// its root group moved to index 0, the same ordering Write uses. The wireframe is copied
        /// directly rather than rebuilt from the copied objects. Objects whose CleanCopy returns
        /// null are skipped, and existing objects are kept rather than cleared.
        /// </summary>
        public virtual void CopyFrom(Structure structure)
        {
            var contextWrite = new ContextLinker();
            var contextRead = new ContextLinker();
            contextRead.model = _wireframe;
            contextWrite.model = _wireframe;
            contextRead.groupLink = structure.Wireframe.AllGroups.ToList();
            contextRead.groupLink.Remove(structure.Wireframe.RootGroup);
            contextRead.groupLink.Insert(0, structure.Wireframe.RootGroup);
            contextRead.covfaceLink = structure.Wireframe.CoveringFaces.ToList();
            contextRead.vertexLink = structure.Wireframe.Verts.ToList();
            contextRead.edgeLink = structure.Wireframe.Edges.ToList();
            contextRead.faceLink = structure.Wireframe.Faces.ToList();
            contextRead.addonInfillLink = structure.Wireframe.AddonInfills.ToList();
            _wireframe.CopyFrom(structure._wireframe, contextWrite, contextRead);

            foreach (var obj in structure.Objects)
            {
                var clean = obj.CleanCopy();
                if (clean != null)
                {
                    Objects.Add(clean);
                }

            }
        }

        public IList<ParametricObject> Objects { get { return _Objects; } }

        public delegate void ParametricObjectDelegate(ParametricObject block);
        public event ParametricObjectDelegate ObjectAdded;
        public event ParametricObjectDelegate ObjectRemoved;
        public event ParametricObjectDelegate ObjectSelected;
        public event ParametricObjectDelegate ObjectDeselected;

        /// <summary>
        /// Only raises ObjectSelected or ObjectDeselected and stores no selection state; it does
        /// nothing when the wireframe or the object is null.
        /// </summary>
        public virtual void SetSelection(ParametricObject objSelected, bool select)
        {
            if (Wireframe == null) return;
            if (objSelected != null)
            {
                if (select)
                {
                    if (ObjectSelected != null)
                    {
                        ObjectSelected(objSelected);
                    }
                }
                if (!select)
                {
                    if (ObjectDeselected != null)
                    {
                        ObjectDeselected(objSelected);
                    }
                }
            }
        }

        /// <summary>
        /// An object already in the list is ignored, so ObjectAdded fires only on a real add. Model
        /// is set before the rebuild, so the object refers to this wireframe when CreateWireframe
        /// runs.
        /// </summary>
        public void AddObject(ParametricObject paramObject)
        {
            if (!Objects.Contains(paramObject))
            {
                paramObject.Model = Wireframe;
                Objects.Add(paramObject);
                RecreateWireframe();
                if (ObjectAdded != null)
                {
                    ObjectAdded(paramObject);
                }
            }
        }

        /// <summary>
        /// Unlike removeObject, this raises no ObjectRemoved events and does not rebuild; it only
        /// empties the list and both wireframe stores.
        /// </summary>
        public void removeAllObject()
        {
            Objects.Clear();
            Wireframe.Clear();
            Wireframe.ClearCoveringFaces();
        }

        /// <summary>
        /// The rebuild and the event happen only when Remove reports that the object was in the
        /// list.
        /// </summary>
        public void removeObject(ParametricObject paramObject)
        {
            if (Objects.Remove(paramObject))
            {
                RecreateWireframe();
                if (ObjectRemoved != null)
                {
                    ObjectRemoved(paramObject);
                }
            }
        }

        /// <summary>
        /// CreateModelFromObjects only adds to the model, so it relies on this clearing happening
        /// first.
        /// </summary>
        public void RecreateWireframe()
        {
            Wireframe.Clear();
            Wireframe.ClearCoveringFaces();
            CreateModelFromObjects();
        }

        /// <summary>
        /// With no objects nothing is added, so after RecreateWireframe the model stays empty.
        /// Otherwise each call attaches one fresh WireframeConstructionGroup to the root group, and
        /// every object builds its geometry into it.
        /// </summary>
        public virtual void CreateModelFromObjects()
        {
            if (Objects.Count != 0)
            {
                var space = new WireframeConstructionGroup(Wireframe);
                Wireframe.RootGroup.AddGroup(space, true);
                foreach (var param in Objects)
                {
                    param.CreateWireframe(Wireframe, space);
                }
            }
        }

        /// <summary>
        /// Updates the existing geometry instead of rebuilding it. The root group is pushed as the
        /// operation group around the object updates and the covering-face refresh, then popped, so
        /// the push and pop must stay paired.
        /// </summary>
        public virtual void UpdateModelFromObjects()
        {
            if (Objects.Count != 0)
            {
                Wireframe.PushOperationGroup(Wireframe.RootGroup);
                foreach (var param in Objects)
                {
                    param.UpdateWireframe();
                }
                Wireframe.UpdateAllCoveringFaces();
                Wireframe.PopOperationGroup();
            }
        }

        /// <summary>
        /// Returns false without writing anything if the buffer already has an error. The context
        /// lists are written before the wireframe, with the root group at index 0, and Read expects
        /// exactly this layout. Only the short type Name is stored, so the factory must resolve
        /// objects by that name.
        /// </summary>
        public virtual bool Write(BRANEREN_MemoryWriter buffer)
        {
            var context = new ContextLinker();
            if (buffer.error()) { return false; }
            
            byte version = 0;
            // Version
            buffer.writeByte(version, "Version");
            context.groupLink = Wireframe.AllGroups.ToList();
            context.groupLink.Remove(Wireframe.RootGroup);
            context.groupLink.Insert(0, Wireframe.RootGroup);
            context.covfaceLink = Wireframe.CoveringFaces.ToList();
            context.vertexLink  = Wireframe.Verts.ToList();
            context.edgeLink    = Wireframe.Edges.ToList();
            context.faceLink    = Wireframe.Faces.ToList();
            context.addonInfillLink = Wireframe.AddonInfills.ToList();

            context.Write(buffer);
            Wireframe.Write(buffer, context);

            buffer.writeInt32(Objects.Count, "ObjectsCount");
            foreach (var param in Objects)
            {
                var type = param.GetType();
                buffer.writeString(type.Name, "ObjectType");
                param.Write(buffer, context);
            }
            return !buffer.error();
        }
        /// <summary>
        /// The version byte is read but not checked. Because context.model is this wireframe,
        /// loaded elements go into it. Objects are appended to the existing list without a rebuild,
        /// since their geometry comes from the wireframe data just read.
        /// </summary>
        public virtual bool Read(BRANEREN_MemoryReader buffer)
        {

            var context = new ContextLinker();

            buffer.readByte("Version");

            context.model = Wireframe;
            context.Read(buffer);
            Wireframe.Read(buffer, context);

            int nbObjects = buffer.readInt32("ObjectsCount");
            for (int i = 0; i < nbObjects; i++)
            {

                string objectType = buffer.readString("ObjectType");
                ParametricObject param = ParametricFactory.Instance.CreateClassInstance(objectType) as ParametricObject;
                param.Read(buffer, context);
                Objects.Add(param);
            }
            return !buffer.error();

        }

    }
}
