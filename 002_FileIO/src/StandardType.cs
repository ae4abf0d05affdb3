namespace FileIO
{
    using System.Xml.Serialization;
    using System.Linq;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor.example/sd012pcrle")]
    [System.Xml.Serialization.XmlRootAttribute("Standard", Namespace="http://schemas.vendor.example/sd012pcrle", IsNullable=false)]
    public partial class StandardType {

        private RevisionType[] revisionField;

        private int idField;

        private string nameField;

        public StandardType Clone()
        {
            return new StandardType 
            {
                Id = Id, 
                Name = Name,
                Revision = Revision == null ? null : Revision.Select(r => r.Clone()).ToArray()
            };
        }

        public void SetNumbers()
        {
            if (Revision == null || Revision.Length == 0)
                return;
            foreach (var revision in Revision)
                revision.SetNumbers(this);
        }

        public void SetParents()
        {
            if (Revision == null || Revision.Length == 0)
                return;
            foreach (var revision in Revision)
                revision.SetParents(this);
        }

        public void DiscardUserData()
        {
            if (Revision == null || Revision.Length == 0)
                return;
            foreach (var revision in Revision)
                revision.DiscardUserData();
            Revision = Revision.Where(r => r.Category1 != null && r.Category1.Length > 0).ToArray();
        }

        public void Merge(StandardType other)
        {
            var thisList = Revision.ToList();
            foreach (var otherItem in other.Revision)
            {
                var thisItem = thisList.Find(item => item.Id == otherItem.Id);
                if (thisItem == null)
                    thisList.Add(otherItem);
                else
                    thisItem.Merge(otherItem);
            }
            Revision = thisList.ToArray();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Revision")]
        public RevisionType[] Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        internal StandardType GetFiltered(FilterType filter)
        {
            if (Revision == null || Revision.Length == 0)
                return null;
            var revisions = Revision
                .Select(r => r.GetFiltered(filter))
                .Where(r => r != null)
                .OrderBy(r => r.Id)
                .ToArray();
            if (revisions.Length == 0)
                return null;
            return new StandardType 
            {
                Id = Id, 
                Name = Name,
                Revision = revisions
            };
        }
    }
}
