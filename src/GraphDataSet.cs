/*
 * Defines the object model that XmlSerializer maps to and from a graph document. A GraphDataSet
 * root holds repeated DiF elements, and each DiF carries a nodes block (hierarchy, vertex layers,
 * node-group styling), an edges block (interactions plus edge-group styling), a database reference
 * and a version attribute. Every class here is a plain holder: each property wraps one private
 * field and maps to either a child element or an attribute, with no validation or cross-linking
 * between parts. All types share one XML namespace, while child elements are unqualified. The
 * using directive brings in Vertex, which lives in the DRNBuilder2 namespace, while these classes
 * sit in the global namespace.
 */
using DRNBuilder2;

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd", IsNullable = false)]
public class GraphDataSet {
    
    /// <summary>
    /// Because Items is an array and its XmlElement attribute names "DiF", the serializer reads and
    /// writes each entry as a repeated DiF sibling directly under the root, with no wrapping
    /// element; a null array writes no DiF elements.
    /// </summary>
    private DiF[] itemsField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("DiF", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public DiF[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
public class DiF {
    
    /// <summary>
    /// Each of nodes, edges and reference is a single object, so each maps to one unqualified child
    /// element of DiF rather than to a list.
    /// </summary>
    private Nodes nodesField;
    
    private Edges edgesField;

    private Reference referenceField;

    /// <summary>
    /// version maps to an attribute of the DiF element, not a child element, and its text is kept
    /// as a string with no parsing; a null value leaves the attribute out on write.
    /// </summary>
    private string versionField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Nodes nodes {
        get {
            return this.nodesField;
        }
        set {
            this.nodesField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Edges edges {
        get {
            return this.edgesField;
        }
        set {
            this.edgesField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Reference reference {
        get {
            return this.referenceField;
        }
        set {
            this.referenceField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string version {
        get {
            return this.versionField;
        }
        set {
            this.versionField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
public class Nodes {
    
    /// <summary>
    /// One hierarchy element per nodes block; through Parent and Child it holds a fixed two-level
    /// shape with one child per parent.
    /// </summary>
    private Hierarchy hierarchyField;

    /// <summary>
    /// The "vertices" element name flattens this array, so each Vertices object becomes its own
    /// vertices sibling, each with its own layer attribute and vertex list.
    /// </summary>
    private Vertices[] verticesField;

    /// <summary>
    /// Although this property has an explicit element name like the arrays around it, its type is a
    /// single object, so it maps to one node_attributes element.
    /// </summary>
    private Node_attributes node_attributesField;

    /// <summary>
    /// description is an attribute of the nodes element; Hierarchy, Node_attributes and
    /// Nodegroup_attribute each carry their own description attribute in the same way.
    /// </summary>
    private string descriptionField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Hierarchy hierarchy {
        get {
            return this.hierarchyField;
        }
        set {
            this.hierarchyField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("vertices", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Vertices[] vertices {
        get {
            return this.verticesField;
        }
        set {
            this.verticesField = value;
        }
    }
       
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("node_attributes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Node_attributes node_attributes {
        get {
            return this.node_attributesField;
        }
        set {
            this.node_attributesField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
public class Hierarchy {
    
    /// <summary>
    /// A single Parent object, so the hierarchy element maps to one parent child element.
    /// </summary>
    private Parent parentField;
    
    private string descriptionField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Parent parent {
        get {
            return this.parentField;
        }
        set {
            this.parentField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
public class Parent {
    
    /// <summary>
    /// child is a single object, so each Parent holds at most one Child.
    /// </summary>
    private Child childField;
    
    private string nameField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Child child {
        get {
            return this.childField;
        }
        set {
            this.childField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
public class Child {
    
    /// <summary>
    /// Child's name is an attribute, and Child has no child elements of its own.
    /// </summary>
    private string nameField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
public class DB
{

    /// <summary>
    /// Both name and link are attributes of the db element; link here is a plain string, unrelated
    /// in type to the Link class further down.
    /// </summary>
    private string nameField;

    private string linkField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string name 
    {
        get 
        {
            return this.nameField;
        }
        set 
        {
            this.nameField = value;
        }
    }

    /// <summary>
    /// Maps the same way as name; a null link is left out of the output.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string link
    {
        get
        {
            return this.linkField;
        }
        set
        {
            this.linkField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
public class Reference {

    private DB dbField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public DB db 
    {
        get 
        {
            return this.dbField;
        }
        set 
        {
            this.dbField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
public class Edgegroup {
    
    /// <summary>
    /// In Edgegroup, color and style are child elements with text content, unlike Vertex, where
    /// color is an attribute.
    /// </summary>
    private string colorField;
    
    private string styleField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string color {
        get {
            return this.colorField;
        }
        set {
            this.colorField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string style {
        get {
            return this.styleField;
        }
        set {
            this.styleField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
public class Edge_attribute {
    
    /// <summary>
    /// Edge_attribute only nests one edgegroup element beneath edge_attribute.
    /// </summary>
    private Edgegroup edgegroupField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Edgegroup edgegroup {
        get {
            return this.edgegroupField;
        }
        set {
            this.edgegroupField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
public class Interactions {
    
    /// <summary>
    /// The "interaction" element name flattens this array into repeated interaction siblings that
    /// sit beside one edge_attribute element inside interactions.
    /// </summary>
    private Interaction[] interactionField;
    
    private Edge_attribute edge_attributeField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("interaction", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Interaction[] interaction {
        get {
            return this.interactionField;
        }
        set {
            this.interactionField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("edge_attribute", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Edge_attribute edge_attribute {
        get {
            return this.edge_attributeField;
        }
        set {
            this.edge_attributeField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
public class Edges {
    
    /// <summary>
    /// Edges adds one level of nesting, giving edges, then interactions, then interaction, as the
    /// path from a DiF to its individual edges.
    /// </summary>
    private Interactions interactionsField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Interactions interactions {
        get {
            return this.interactionsField;
        }
        set {
            this.interactionsField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
public class Nodegroup {
    
    /// <summary>
    /// color, labelcolor and shape are child elements of nodegroup, while name is its only
    /// attribute.
    /// </summary>
    private string colorField;
    
    private string labelcolorField;
    
    private string shapeField;

    private string nameField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string color {
        get {
            return this.colorField;
        }
        set {
            this.colorField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string labelcolor {
        get {
            return this.labelcolorField;
        }
        set {
            this.labelcolorField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string shape {
        get {
            return this.shapeField;
        }
        set {
            this.shapeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
public class Nodegroup_attribute {
    
    /// <summary>
    /// Forms the middle of the chain node_attributes, nodegroup_attribute, nodegroup; each level
    /// holds one object, so one node group is kept per nodes block.
    /// </summary>
    private Nodegroup nodegroupField;
    
    private string descriptionField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Nodegroup nodegroup {
        get {
            return this.nodegroupField;
        }
        set {
            this.nodegroupField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
public class Node_attributes {
    
    /// <summary>
    /// A single object despite the explicit element name, so it maps to only one
    /// nodegroup_attribute element.
    /// </summary>
    private Nodegroup_attribute nodegroup_attributeField;
    
    private string descriptionField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("nodegroup_attribute", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Nodegroup_attribute nodegroup_attribute {
        get {
            return this.nodegroup_attributeField;
        }
        set {
            this.nodegroup_attributeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
}
/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
public class Link
{

    /// <summary>
    /// db and dbkey are both attributes of the link element and are stored as strings with no
    /// parsing.
    /// </summary>
    private string dbField;

    private string dbkeyField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string db
    {
        get
        {
            return this.dbField;
        }
        set
        {
            this.dbField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string dbkey
    {
        get
        {
            return this.dbkeyField;
        }
        set
        {
            this.dbkeyField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
public class Value {
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
public class Values {

    /// <summary>
    /// Value declares no members, so a value element maps only to an empty object; the serializer
    /// skips any attributes or content it has when reading, and writes an empty element back.
    /// </summary>
    private Value valueField;

    /// <summary>
    /// One link element per values block, holding the db and dbkey attributes.
    /// </summary>
    private Link linkField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Value value
    {
        get
        {
            return this.valueField;
        }
        set
        {
            this.valueField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Link link
    {
        get
        {
            return this.linkField;
        }
        set
        {
            this.linkField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
public class Vertices
{

    /// <summary>
    /// In Vertices, description is a child element, while Nodes and Hierarchy carry description as
    /// an attribute.
    /// </summary>
    private string descriptionField;

    /// <summary>
    /// The "vertex" name flattens this array into repeated vertex siblings inside each vertices
    /// element; the element type is Vertex from the DRNBuilder2 namespace.
    /// </summary>
    private Vertex[] vertexField;

    /// <summary>
    /// layer is kept as a string attribute and is not converted to a number.
    /// </summary>
    private string layerField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string description
    {
        get
        {
            return this.descriptionField;
        }
        set
        {
            this.descriptionField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("vertex", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Vertex[] vertex
    {
        get
        {
            return this.vertexField;
        }
        set
        {
            this.vertexField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string layer
    {
        get
        {
            return this.layerField;
        }
        set
        {
            this.layerField = value;
        }
    }
}
