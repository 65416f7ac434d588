// Stand-in for the commercial instrumentation widget library: the model of an instrument,
// built from the stand-in's own stream format, the plainest XML:
// <Instrument><Group Name="..."><Label Name="..." Text="..." Bounds="x,y,width,height" Fill="#AARRGGBB"/></Group></Instrument>
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using PerpetuumSoft.Framework.Drawing;

namespace PerpetuumSoft.Instrumentation.Model
{
    public abstract class Element
    {
        public string Name { get; internal set; }

        internal Group Parent;

        // Raised when a property that changes the drawing is set
        internal event EventHandler Changed;

        protected void OnChanged()
        {
            for (Element element = this; element != null; element = element.Parent)
            {
                element.Changed?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class Label : Element
    {
        private Fill fill;

        public string Text { get; internal set; }

        public Rectangle Bounds { get; internal set; }

        public Fill Fill
        {
            get { return fill; }
            set { fill = value; OnChanged(); }
        }
    }

    public class Group : Element
    {
        private bool visible = true;

        internal readonly List<Element> Elements = new List<Element>();

        public bool Visible
        {
            get { return visible; }
            set { visible = value; OnChanged(); }
        }
    }

    // The root group of all elements in the stream's order
    public class Instrument : Group
    {
        internal Instrument(string stream)
        {
            read(XElement.Parse(stream), this);
        }

        // Finds an element by name anywhere in the instrument, else null.
        public Element GetObject(string name)
        {
            return all(this).FirstOrDefault(element => element.Name == name);
        }

        // The drawing follows every change, so there is nothing left to recalculate.
        public void Recalculate()
        {
        }

        // The labels whose groups are all visible, in the stream's order
        internal IEnumerable<Label> VisibleLabels()
        {
            return all(this).OfType<Label>().Where(label =>
            {
                for (Group group = label.Parent; group != null; group = group.Parent)
                {
                    if (!group.Visible)
                    {
                        return false;
                    }
                }
                return true;
            });
        }

        private static IEnumerable<Element> all(Group group)
        {
            foreach (Element element in group.Elements)
            {
                yield return element;
                if (element is Group)
                {
                    foreach (Element nested in all((Group)element))
                    {
                        yield return nested;
                    }
                }
            }
        }

        private static void read(XElement xml, Group group)
        {
            foreach (XElement child in xml.Elements())
            {
                Element element;
                if (child.Name.LocalName == "Group")
                {
                    element = new Group();
                    read(child, (Group)element);
                }
                else
                {
                    int[] bounds = ((string)child.Attribute("Bounds") ?? "0,0,0,0").Split(',').Select(int.Parse).ToArray();
                    element = new Label
                    {
                        Text = (string)child.Attribute("Text"),
                        Bounds = new Rectangle(bounds[0], bounds[1], bounds[2], bounds[3]),
                        Fill = child.Attribute("Fill") == null ? null
                            : new SolidFill(Color.FromArgb(int.Parse(child.Attribute("Fill").Value.TrimStart('#'), NumberStyles.HexNumber)))
                    };
                }
                element.Name = (string)child.Attribute("Name");
                element.Parent = group;
                group.Elements.Add(element);
            }
        }
    }
}
