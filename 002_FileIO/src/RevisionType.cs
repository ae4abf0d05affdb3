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
    [System.Xml.Serialization.XmlRootAttribute("Revision", Namespace="http://schemas.vendor.example/sd012pcrle", IsNullable=false)]
    public partial class RevisionType
    {
        private Category1Type[] category1Field;

        private int idField;

        private string nameField;

        public RevisionType Clone()
        {
            return new RevisionType 
            {
                Id = Id, 
                Name = Name,
                Category1 = Category1 == null ? null : Category1.Select(c => c.Clone()).ToArray()
            };
        }

        public void SetNumbers(StandardType standard)
        {
            if (Category1 == null || Category1.Length == 0)
                return;
            foreach (var category in Category1)
                category.SetNumbers(standard, this);
        }
        public void SetParents(StandardType standard)
        {
            if (Category1 == null || Category1.Length == 0)
                return;
            foreach (var category in Category1)
                category.SetParents(standard, this);
        }
        
        public void DiscardUserData()
        {
            if (Category1 == null || Category1.Length == 0)
                return;
            foreach (var category1 in Category1)
                category1.DiscardUserData();
            Category1 = Category1.Where(c => c.Category2.Length > 0).ToArray();
        }

        public void Merge(RevisionType other)
        {
            var thisList = (Category1 ?? new Category1Type[0]).ToList();
            foreach (var otherItem in other.Category1 ?? new Category1Type[0])
            {
                var thisItem = thisList.Find(item => item.Id == otherItem.Id);
                if (thisItem == null)
                    thisList.Add(otherItem);
                else
                    thisItem.Merge(otherItem);
            }
            Category1 = thisList.ToArray();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Category1")]
        public Category1Type[] Category1 {
            get {
                return this.category1Field;
            }
            set {
                this.category1Field = value;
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
        internal RevisionType GetFiltered(FilterType filter)
        {
            if (Category1 == null || Category1.Length == 0)
                return null;
            var category1s = Category1
                .Select(c => c.GetFiltered(filter))
                .Where(c => c != null)
                .OrderBy(c => c.Id)
                .ToArray();
            if (category1s.Length == 0)
                return null;
            return new RevisionType 
            {
                Id = Id, 
                Name = Name,
                Category1 = category1s
            };
        }
    }
}
