/*
 * Sets the text, size and position of WinForms screens from XML. SetFormControls reads a file
 * under the application's Resource/FormConfig folder and applies the stored values to the form and
 * its controls, matched by Name attributes. CreateFormSettingXml walks a live form and writes
 * those same properties out to produce such a file. Both directions share one layout: a FormConfig
 * root holding Form elements, with every Control and DataGridView entry placed flat under its Form
 * whatever the nesting, so control names should be unique within a form. Columns are matched by
 * name and only their header text is stored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Util
{
	public class FormControlsSetting
	{
		/// <summary>
		/// XMLを読み取って、Formのコントロールを設定する
		/// </summary>
		public static void SetFormControls(Form form, string configFileName)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(Config.GetConfig().ApplicationPath + "Resource" + Constants.SLASH + "FormConfig" + Constants.SLASH + configFileName);
			// The form's Name selects its entry; a missing entry leaves formNode null and the next
			// line throws.
			XmlNode formNode = xmlDoc.SelectSingleNode("FormConfig/Form[@Name='" + form.Name + "']");

			form.Text = formNode.SelectSingleNode("Text").InnerText;
			// Size is optional for the form, but when Width is present Height is read without a
			// check.
			if (formNode.SelectSingleNode("Width") != null)
			{
				form.Width = Int32.Parse(formNode.SelectSingleNode("Width").InnerText);
				form.Height = Int32.Parse(formNode.SelectSingleNode("Height").InnerText);
			}

			foreach (Control c in form.Controls)
			{
				if (c.GetType() == typeof(DataGridView))
				{
					//DataGridViewコントロール
					SetDataGridViewControl(formNode, c);
				}
				else
				{
					//直接テキスト設定できるコントロール
					SetNormalControl(formNode, c);
				}
			}
		}

		/// <summary>
		/// コントロールの名前を設定する
		/// </summary>
		private static void SetNormalControl(XmlNode formNode, Control control)
		{
			// The lookup is relative to the Form element, which matches the flat layout
			// AddNormalControlNode writes; controls with no entry are left as they are.
			XmlNode node = formNode.SelectSingleNode("Control[@Name='" + control.Name + "']");
			if (node == null)
			{
				return;
			}
			// A WebBrowser keeps its own Text but still gets size and position.
			if (control.GetType() != typeof(WebBrowser))
			{
				control.Text = node.SelectSingleNode("Text").InnerText;
			}
			// Once an entry exists, Width, Height, LocationX and LocationY must all be present and
			// hold integers, or the call throws.
			control.Width = Int32.Parse(node.SelectSingleNode("Width").InnerText);
			control.Height = Int32.Parse(node.SelectSingleNode("Height").InnerText);
			control.Location = new Point(Int32.Parse(node.SelectSingleNode("LocationX").InnerText), Int32.Parse(node.SelectSingleNode("LocationY").InnerText));

			// Children of a class derived directly from UserControl are not visited, so their
			// stored entries are ignored on load.
			if (control.GetType().BaseType == typeof(UserControl))
			{
				return;
			}
			foreach (Control childControl in control.Controls)
			{
				// A child with its own children is handled here, and its grandchildren are passed
				// again in the loop below, so they receive the same values twice; a grid child
				// takes the column path instead.
				if (childControl.GetType() != typeof(DataGridView) && childControl.HasChildren)
				{
					//子コントロール
					SetNormalControl(formNode, childControl);

					//子コントロールの子コントロール
					foreach (Control cCC in childControl.Controls)
					{
						SetNormalControl(formNode, cCC);
					}
				}
				else
				{
					if (childControl.GetType() == typeof(DataGridView))
					{
						//DataGridViewコントロール
						SetDataGridViewControl(formNode, childControl);
					}
					else
					{
						//直接テキスト設定できるコントロール
						SetNormalControl(formNode, childControl);
					}
				}
			}
		}

		/// <summary>
		/// DataGridViewコントロールの名前を設定する
		/// </summary>
		private static void SetDataGridViewControl(XmlNode formNode, Control control)
		{
			DataGridView d = (DataGridView)control;
			XmlNode cs = formNode.SelectSingleNode("DataGridView[@Name='" + control.Name + "']/Columns");
			foreach (DataGridViewColumn c in d.Columns)
			{
				// Every column must have a matching Column element; a missing one, or a missing
				// Columns block, throws when it is read.
				XmlNode cNode = cs.SelectSingleNode("Column[@Name='" + c.Name + "']");
				c.HeaderText = cNode.InnerText;
			}
		}

		/// <summary>
		/// just for generating form setting xml.
		/// </summary>
		/// <param name="fileName">設定ファイル名</param>
		public static void CreateFormSettingXml(Form form, string fileName)
		{
			fileName = Config.GetConfig().ApplicationPath + "Resource" + Constants.SLASH + "FormConfig" + Constants.SLASH + fileName;
			if (System.IO.File.Exists(fileName))
			{
				System.IO.File.Delete(fileName);
			}
			XmlWriterSettings setting = new XmlWriterSettings();
			setting.Indent = true;
			setting.OmitXmlDeclaration = false; //XML宣言を書く
			// An empty FormConfig root is written and reloaded so the elements below can be added
			// through XmlDocument.
			XmlWriter writer = XmlWriter.Create(fileName, setting);
			writer.WriteStartElement("FormConfig");
			writer.WriteEndElement();
			writer.Close();

			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(fileName);

			XmlNode fromConfNode = xmlDoc.SelectSingleNode("FormConfig");
			// The root has no children yet, so this lookup returns null; AddFormControlNode
			// creates the Form element and hands it back through its ref parameter.
			XmlNode formNode = fromConfNode.SelectSingleNode("FormConfig/Form");
			AddXmlElement(xmlDoc, fromConfNode, formNode, form);
			xmlDoc.Save(fileName);
		}

		/// <summary>
		/// write form and controls' property into xml.
		/// </summary>
		private static void AddXmlElement(XmlDocument xmlDoc, XmlNode fromConfNode, XmlNode formNode, Control control)
		{
			// The form test checks one or two levels of base type, so the object passed must be a
			// Form subclass at most two levels deep. A plain Form instance would fall to the
			// control branches with formNode still null.
			if (control.GetType().BaseType.BaseType == typeof(Form) || control.GetType().BaseType == typeof(Form))
			{
				//画面
				AddFormControlNode(xmlDoc, fromConfNode, ref formNode, control);
				foreach (Control childControl in control.Controls)
				{
					AddXmlElement(xmlDoc, fromConfNode, formNode, childControl);
				}
			}
			else if (control.GetType() == typeof(DataGridView))
			{
				//DataGridViewコントロール
				AddDataGridViewControlNode(xmlDoc, formNode, control);
			}
			else
			{
				//直接テキスト設定できるコントロール
				AddNormalControlNode(xmlDoc, formNode, control);
				foreach (Control childControl in control.Controls)
				{
					AddXmlElement(xmlDoc, fromConfNode, formNode, childControl);
				}
			}
		}

		private static void AddFormControlNode(XmlDocument xmlDoc, XmlNode formConfNode, ref XmlNode formNode, Control control)
		{
			XmlElement newNode = xmlDoc.CreateElement("Form");
			newNode.SetAttribute("Name", control.Name);
			// Rebinding the ref argument lets the calling AddXmlElement pass the new Form element
			// to every child it visits.
			formNode = newNode;
			formConfNode.AppendChild(newNode);

			XmlElement text = xmlDoc.CreateElement("Text");
			text.InnerText = control.Text;
			newNode.AppendChild(text);

			XmlElement width = xmlDoc.CreateElement("Width");
			width.InnerText = control.Width.ToString();
			newNode.AppendChild(width);

			XmlElement height = xmlDoc.CreateElement("Height");
			height.InnerText = control.Height.ToString();
			newNode.AppendChild(height);
		}

		private static void AddNormalControlNode(XmlDocument xmlDoc, XmlNode formNode, Control control)
		{
			XmlElement controlNode = xmlDoc.CreateElement("Control");
			controlNode.SetAttribute("Name", control.Name);

			XmlElement text = xmlDoc.CreateElement("Text");
			text.InnerText = control.Text;
			controlNode.AppendChild(text);

			XmlElement width = xmlDoc.CreateElement("Width");
			width.InnerText = control.Width.ToString();
			controlNode.AppendChild(width);

			XmlElement height = xmlDoc.CreateElement("Height");
			height.InnerText = control.Height.ToString();
			controlNode.AppendChild(height);

			XmlElement locaX = xmlDoc.CreateElement("LocationX");
			locaX.InnerText = control.Location.X.ToString();
			controlNode.AppendChild(locaX);

			XmlElement locaY = xmlDoc.CreateElement("LocationY");
			locaY.InnerText = control.Location.Y.ToString();
			controlNode.AppendChild(locaY);

			formNode.AppendChild(controlNode);
		}

		private static void AddDataGridViewControlNode(XmlDocument xmlDoc, XmlNode formNode, Control control)
		{
			XmlElement gridNode = xmlDoc.CreateElement("DataGridView");
			gridNode.SetAttribute("Name", control.Name);
			formNode.AppendChild(gridNode);

			XmlElement cs = xmlDoc.CreateElement("Columns");
			gridNode.AppendChild(cs);

			DataGridView grid = (DataGridView)control;
			// Only the header text goes into each Column, keyed by the column's Name, which is the
			// shape SetDataGridViewControl reads.
			foreach (DataGridViewColumn c in grid.Columns)
			{
				XmlElement cNode = xmlDoc.CreateElement("Column");
				cNode.SetAttribute("Name", c.Name);
				cNode.InnerText = c.HeaderText;
				cs.AppendChild(cNode);
			}
		}
	}
}
