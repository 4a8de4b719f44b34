/*
 * Turns XML documents into the program's info objects: the config of an animation package, the
 * config of a work file, the config inside a motion file, and a group catalogue read from disk.
 * Each loader walks a fixed tree under an info root with XPath lookups and fills the target object
 * field by field; the first three take their tag and attribute names from XMLWriter constants, so
 * they and XMLWriter must agree. Numbers go through int.Parse and float.Parse with the current
 * culture. Nodes or attributes that are not tested for null throw NullReferenceException when
 * missing, bad numbers throw FormatException, and nothing here catches either.
 */
using System.Xml;
using System.IO;
using Info;
using Factory;

namespace FileManager
{
	/// <summary>
	/// xml解析
	/// </summary>
	public class XMLParser
	{
		/// <summary>
		/// abファイルのxml情報を読み込んで、AvaInfoに入る
		/// </summary>
		/// <param name="info">AvaInfo</param>
		/// <param name="data">src</param>
		/// <param name="length">長さ</param>
		public static void LoadAvaInfo(AnimeInfo info , byte[] data , int length)
		{
			XmlDocument doc = new XmlDocument();
			// Only the first length bytes of data are parsed, so a buffer longer than its content
			// is accepted.
			doc.Load(new MemoryStream(data , 0 , length));

			//各属性
			XmlNode infoNode = doc.SelectSingleNode(XMLWriter.TAG_INFO);

			info.type = int.Parse(infoNode.Attributes[XMLWriter.ATTR_TYPE].InnerText);
			info.name = infoNode.Attributes[XMLWriter.ATTR_NAME].InnerText;
			info.animeKey = infoNode.Attributes[XMLWriter.ATTR_ANIME_KEY].InnerText;

			#region モーション属性
			XmlNode node = infoNode.SelectSingleNode(XMLWriter.TAG_MOTION);
			// Only the scale and offset of the motion are taken here; unlike LoadWkInfo, no id or
			// path is read, because the package carries the motion bytes and AvaFile fills the
			// rest of info.motion from them.
			info.motion.scale = float.Parse(node.Attributes[XMLWriter.ATTR_SCALE].InnerText);
			info.motion.translateX = float.Parse(node.Attributes[XMLWriter.ATTR_TRANSLATE_X].InnerText);
			info.motion.translateY = float.Parse(node.Attributes[XMLWriter.ATTR_TRANSLATE_Y].InnerText);
			#endregion

			#region 表情属性
			node = infoNode.SelectSingleNode(XMLWriter.TAG_FACE);
			// This XML holds no face id, so "1" is written as a presence marker, which
			// AvaFile.ReadFile takes to mean that a face image section follows; when exist is not
			// yes, face.id keeps whatever value info already had.
			if(XMLWriter.EXIST_YES.Equals(node.Attributes[XMLWriter.ATTR_EXIST].InnerText))
			{
				info.face.id = "1";
				// The lum attribute alone gates both values, so a lum without sat throws.
				if(node.Attributes[XMLWriter.ATTR_LUM] != null)
				{
					info.face.lum = int.Parse(node.Attributes[XMLWriter.ATTR_LUM].InnerText);
					info.face.sat = int.Parse(node.Attributes[XMLWriter.ATTR_SAT].InnerText);
				}
				// Likewise rotate gates the face's scale and translation; without it those fields
				// keep their earlier values.
				if(node.Attributes[XMLWriter.ATTR_ROTATE] != null)
				{
					info.face.angle = int.Parse(node.Attributes[XMLWriter.ATTR_ROTATE].InnerText);
					info.face.scale = float.Parse(node.Attributes[XMLWriter.ATTR_SCALE].InnerText);
					info.face.translateX = float.Parse(node.Attributes[XMLWriter.ATTR_TRANSLATE_X].InnerText);
					info.face.translateY = float.Parse(node.Attributes[XMLWriter.ATTR_TRANSLATE_Y].InnerText);
				}
			}

			#endregion

			#region オンガク属性
			node = infoNode.SelectSingleNode(XMLWriter.TAG_MUSIC);
			info.music.value = int.Parse(node.Attributes[XMLWriter.ATTR_VALUE].InnerText);
			info.music.volume = int.Parse(node.Attributes[XMLWriter.ATTR_VOLUME].InnerText);
			#endregion

			#region 音声属性
			node = infoNode.SelectSingleNode(XMLWriter.TAG_SOUND);
			// exist is stored as the raw string, and AvaFile.MakeFile compares it with EXIST_YES
			// to decide whether to embed the sound file.
			info.sound.exist = node.Attributes[XMLWriter.ATTR_EXIST].InnerText;
			info.sound.volume = int.Parse(node.Attributes[XMLWriter.ATTR_VOLUME].InnerText);
			info.sound.recoderTime = int.Parse(node.Attributes[XMLWriter.ATTR_RECORDER_TIME].InnerText);
			#endregion

			#region 背景属性
			node = infoNode.SelectSingleNode(XMLWriter.TAG_BGIMAGE);
			// AvaFile.ReadFile reads the background image section only when this string equals
			// EXIST_YES.
			info.bgImage.exist = node.Attributes[XMLWriter.ATTR_EXIST].InnerText;
			info.bgImage.scale = float.Parse(node.Attributes[XMLWriter.ATTR_SCALE].InnerText);
			info.bgImage.translateX = float.Parse(node.Attributes[XMLWriter.ATTR_TRANSLATE_X].InnerText);
			info.bgImage.translateY = float.Parse(node.Attributes[XMLWriter.ATTR_TRANSLATE_Y].InnerText);
			#endregion

			#region A/B属性
			node = infoNode.SelectSingleNode(XMLWriter.TAG_ADORN);
			// As with the face, "1" marks that an A/B section follows; the scale and translation
			// below are read whether or not it exists.
			if(XMLWriter.EXIST_YES.Equals(node.Attributes[XMLWriter.ATTR_EXIST].InnerText))
			{
				info.adorn.id = "1";
			}
			info.adorn.scale = float.Parse(node.Attributes[XMLWriter.ATTR_SCALE].InnerText);
			info.adorn.translateX = float.Parse(node.Attributes[XMLWriter.ATTR_TRANSLATE_X].InnerText);
			info.adorn.translateY = float.Parse(node.Attributes[XMLWriter.ATTR_TRANSLATE_Y].InnerText);

			#endregion

			#region テキスト属性
			node = infoNode.SelectSingleNode(XMLWriter.TAG_TEXT);
			// Text is the only section whose node may be absent; in that case info.text is left as
			// it was.
			if(node != null)
			{
				// An index equal to TextFactory.TEXT_DEFAULT sets only the id and leaves content,
				// font, colour and placement untouched; any other index requires all nine
				// attributes.
				if(TextFactory.TEXT_DEFAULT.Equals(node.Attributes[XMLWriter.ATTR_INDEX].InnerText))
				{
					info.text.id = TextFactory.TEXT_DEFAULT;
				}
				else
				{
					info.text.id = node.Attributes[XMLWriter.ATTR_INDEX].InnerText;
					info.text.text = node.Attributes[XMLWriter.ATTR_CONTENT].InnerText;
					info.text.font = node.Attributes[XMLWriter.ATTR_FONT].InnerText;
					info.text.textColor = node.Attributes[XMLWriter.ATTR_COLOR].InnerText;
					info.text.textSize = float.Parse(node.Attributes[XMLWriter.ATTR_FONT_SIZE].InnerText);
					info.text.scale = float.Parse(node.Attributes[XMLWriter.ATTR_SCALE].InnerText);
					info.text.angle = int.Parse(node.Attributes[XMLWriter.ATTR_ROTATE].InnerText);
					info.text.translateX = float.Parse(node.Attributes[XMLWriter.ATTR_TRANSLATE_X].InnerText);
					info.text.translateY = float.Parse(node.Attributes[XMLWriter.ATTR_TRANSLATE_Y].InnerText);
				}
			}

			#endregion

			#region モーションエフェクト属性
			node = infoNode.SelectSingleNode(XMLWriter.TAG_EFFECT);
			info.effect.value = int.Parse(node.Attributes[XMLWriter.ATTR_VALUE].InnerText);
			#endregion

			#region モーショントラック属性
			XmlNode trackNode = infoNode.SelectSingleNode(XMLWriter.TAG_TRACK);
			// The count attribute, not the number of item children, sizes the array: with count 3,
			// points becomes 3×2 and row i holds the x and y of the i-th item, while fewer items
			// than count makes Item(i) return null and the parse throw.
			info.track.count = int.Parse(trackNode.Attributes[XMLWriter.ATTR_COUNT].InnerText);
			XmlNodeList items = trackNode.SelectNodes(XMLWriter.TAG_ITEM);
			info.track.points = new float[info.track.count , 2];
			for(int i = 0;i < info.track.count;i++)
			{
				info.track.points[i , 0] = float.Parse(items.Item(i).Attributes[XMLWriter.ATTR_TRANSLATE_X].InnerText);
				info.track.points[i , 1] = float.Parse(items.Item(i).Attributes[XMLWriter.ATTR_TRANSLATE_Y].InnerText);
			}
			#endregion
		}

		/// <summary>
		/// ワークファイルのxml情報を読み込んで、WorkInfoに入る
		/// </summary>
		/// <param name="info">workInfo</param>
		/// <param name="data">src</param>
		/// <param name="length">長さ</param>
		public static void LoadWkInfo(AnimeInfo info , byte[] data , int length)
		{
			XmlDocument doc = new XmlDocument();
			// Same tree as LoadAvaInfo, except that motion, face and A/B are identified by id and
			// path attributes copied as given, instead of a presence marker derived from exist.
			doc.Load(new MemoryStream(data , 0 , length));

			//各属性
			XmlNode infoNode = doc.SelectSingleNode(XMLWriter.TAG_INFO);

			info.type = int.Parse(infoNode.Attributes[XMLWriter.ATTR_TYPE].InnerText);
			info.name = infoNode.Attributes[XMLWriter.ATTR_NAME].InnerText;
			info.animeKey = infoNode.Attributes[XMLWriter.ATTR_ANIME_KEY].InnerText;

			#region モーション属性
			XmlNode node = infoNode.SelectSingleNode(XMLWriter.TAG_MOTION);
			info.motion.id = node.Attributes[XMLWriter.ATTR_ID].InnerText;
			info.motion.path = node.Attributes[XMLWriter.ATTR_PATH].InnerText;
			info.motion.scale = float.Parse(node.Attributes[XMLWriter.ATTR_SCALE].InnerText);
			info.motion.translateX = float.Parse(node.Attributes[XMLWriter.ATTR_TRANSLATE_X].InnerText);
			info.motion.translateY = float.Parse(node.Attributes[XMLWriter.ATTR_TRANSLATE_Y].InnerText);
			#endregion

			#region 表情属性
			node = infoNode.SelectSingleNode(XMLWriter.TAG_FACE);
			// face.id is taken verbatim, so an empty id attribute leaves the face marked absent
			// for AvaFile, which tests for an empty id.
			info.face.id = node.Attributes[XMLWriter.ATTR_ID].InnerText;
			info.face.path = node.Attributes[XMLWriter.ATTR_PATH].InnerText;
			// The optional lum/sat and rotate groups behave as in LoadAvaInfo.
			if(node.Attributes[XMLWriter.ATTR_LUM] != null)
			{
				info.face.lum = int.Parse(node.Attributes[XMLWriter.ATTR_LUM].InnerText);
				info.face.sat = int.Parse(node.Attributes[XMLWriter.ATTR_SAT].InnerText);
			}
			if(node.Attributes[XMLWriter.ATTR_ROTATE] != null)
			{
				info.face.angle = int.Parse(node.Attributes[XMLWriter.ATTR_ROTATE].InnerText);
				info.face.scale = float.Parse(node.Attributes[XMLWriter.ATTR_SCALE].InnerText);
				info.face.translateX = float.Parse(node.Attributes[XMLWriter.ATTR_TRANSLATE_X].InnerText);
				info.face.translateY = float.Parse(node.Attributes[XMLWriter.ATTR_TRANSLATE_Y].InnerText);
			}
			#endregion

			#region オンガク属性
			node = infoNode.SelectSingleNode(XMLWriter.TAG_MUSIC);
			info.music.value = int.Parse(node.Attributes[XMLWriter.ATTR_VALUE].InnerText);
			info.music.volume = int.Parse(node.Attributes[XMLWriter.ATTR_VOLUME].InnerText);
			#endregion

			#region 音声属性
			node = infoNode.SelectSingleNode(XMLWriter.TAG_SOUND);
			info.sound.exist = node.Attributes[XMLWriter.ATTR_EXIST].InnerText;
			info.sound.volume = int.Parse(node.Attributes[XMLWriter.ATTR_VOLUME].InnerText);
			info.sound.recoderTime = int.Parse(node.Attributes[XMLWriter.ATTR_RECORDER_TIME].InnerText);
			#endregion

			#region 背景属性
			node = infoNode.SelectSingleNode(XMLWriter.TAG_BGIMAGE);
			info.bgImage.exist = node.Attributes[XMLWriter.ATTR_EXIST].InnerText;
			info.bgImage.scale = float.Parse(node.Attributes[XMLWriter.ATTR_SCALE].InnerText);
			info.bgImage.translateX = float.Parse(node.Attributes[XMLWriter.ATTR_TRANSLATE_X].InnerText);
			info.bgImage.translateY = float.Parse(node.Attributes[XMLWriter.ATTR_TRANSLATE_Y].InnerText);
			#endregion

			#region A/B属性
			node = infoNode.SelectSingleNode(XMLWriter.TAG_ADORN);
			// The A/B id and path are required attributes here, and no exist check is made.
			info.adorn.id = node.Attributes[XMLWriter.ATTR_ID].InnerText;
			info.adorn.path = node.Attributes[XMLWriter.ATTR_PATH].InnerText;
			info.adorn.scale = float.Parse(node.Attributes[XMLWriter.ATTR_SCALE].InnerText);
			info.adorn.translateX = float.Parse(node.Attributes[XMLWriter.ATTR_TRANSLATE_X].InnerText);
			info.adorn.translateY = float.Parse(node.Attributes[XMLWriter.ATTR_TRANSLATE_Y].InnerText);
			#endregion

			#region テキスト属性
			node = infoNode.SelectSingleNode(XMLWriter.TAG_TEXT);
			if(node != null)
			{
				if(TextFactory.TEXT_DEFAULT.Equals(node.Attributes[XMLWriter.ATTR_INDEX].InnerText))
				{
					info.text.id = TextFactory.TEXT_DEFAULT;
				}
				else
				{
					info.text.id = node.Attributes[XMLWriter.ATTR_INDEX].InnerText;
					info.text.text = node.Attributes[XMLWriter.ATTR_CONTENT].InnerText;
					info.text.font = node.Attributes[XMLWriter.ATTR_FONT].InnerText;
					info.text.textSize = float.Parse(node.Attributes[XMLWriter.ATTR_FONT_SIZE].InnerText);
					info.text.textColor = node.Attributes[XMLWriter.ATTR_COLOR].InnerText;
					info.text.scale = float.Parse(node.Attributes[XMLWriter.ATTR_SCALE].InnerText);
					info.text.angle = int.Parse(node.Attributes[XMLWriter.ATTR_ROTATE].InnerText);
					info.text.translateX = float.Parse(node.Attributes[XMLWriter.ATTR_TRANSLATE_X].InnerText);
					info.text.translateY = float.Parse(node.Attributes[XMLWriter.ATTR_TRANSLATE_Y].InnerText);
				}
			}
			#endregion

			#region モーションエフェクト属性
			node = infoNode.SelectSingleNode(XMLWriter.TAG_EFFECT);
			info.effect.value = int.Parse(node.Attributes[XMLWriter.ATTR_VALUE].InnerText);
			#endregion

			#region モーショントラック属性
			XmlNode trackNode = infoNode.SelectSingleNode(XMLWriter.TAG_TRACK);
			// Track parsing matches LoadAvaInfo: count sizes the points array and must not exceed
			// the number of item children.
			info.track.count = int.Parse(trackNode.Attributes[XMLWriter.ATTR_COUNT].InnerText);
			XmlNodeList items = trackNode.SelectNodes(XMLWriter.TAG_ITEM);
			info.track.points = new float[info.track.count , 2];
			for(int i = 0;i < info.track.count;i++)
			{
				info.track.points[i , 0] = float.Parse(items.Item(i).Attributes[XMLWriter.ATTR_TRANSLATE_X].InnerText);
				info.track.points[i , 1] = float.Parse(items.Item(i).Attributes[XMLWriter.ATTR_TRANSLATE_Y].InnerText);
			}
			#endregion
		}

		/// <summary>
		/// kmファイルのxml情報を読み込んで、FaceInfoConfig.Itemに入る
		/// </summary>
		/// <param name="info">face情報</param>
		/// <param name="data">src</param>
		/// <param name="length">長さ</param>
		public static void LoadMotionInfo(MotionInfo info,byte[] data,int length)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(new MemoryStream(data,0,length));
			XmlNode root = doc.SelectSingleNode(XMLWriter.TAG_INFO);
			// The root attributes for character id, id, name and preview frame index are all
			// required.
			info.characterId = root.Attributes[XMLWriter.ATTR_CHARACTER_ID].InnerText;
			info.id = root.Attributes[XMLWriter.ATTR_ID].InnerText;
			info.name = root.Attributes[XMLWriter.ATTR_NAME].InnerText;
			info.previewFrameIndex = int.Parse(root.Attributes[XMLWriter.ATTR_PREVIEW_FRAME_INDEX].InnerText);
			XmlNodeList frames = root.SelectNodes(XMLWriter.TAG_FRAME);
			// Frames are appended to info.frames without clearing it, so loading twice into the
			// same MotionInfo leaves both sets of frames in the list.
			for(int i = 0;i < frames.Count;i++)
			{
				MotionInfo.Frame newFrame = info.newFrame();
				info.frames.Add(newFrame);
				XmlNodeList faces = frames.Item(i).SelectNodes(XMLWriter.TAG_FACE);
				// Only the first face element of a frame is used, and a frame without one gets no
				// FaceRect added; the eight corner values are child element texts, not attributes.
				if(faces.Count != 0)
				{
					MotionInfo.FaceRect newFace = info.newFace();
					newFrame.faces.Add(newFace);
					XmlNode face = faces.Item(0);
					newFace.leftTopX = int.Parse(face.SelectSingleNode(XMLWriter.TAG_LEFT_TOP_X).InnerText);
					newFace.leftTopY = int.Parse(face.SelectSingleNode(XMLWriter.TAG_LEFT_TOP_Y).InnerText);
					newFace.leftBottomX = int.Parse(face.SelectSingleNode(XMLWriter.TAG_LEFT_BOTTOM_X).InnerText);
					newFace.leftBottomY = int.Parse(face.SelectSingleNode(XMLWriter.TAG_LEFT_BOTTOM_Y).InnerText);
					newFace.rightTopX = int.Parse(face.SelectSingleNode(XMLWriter.TAG_RIGHT_TOP_X).InnerText);
					newFace.rightTopY = int.Parse(face.SelectSingleNode(XMLWriter.TAG_RIGHT_TOP_Y).InnerText);
					newFace.rightBottomX = int.Parse(face.SelectSingleNode(XMLWriter.TAG_RIGHT_BOTTOM_X).InnerText);
					newFace.rightBottomY = int.Parse(face.SelectSingleNode(XMLWriter.TAG_RIGHT_BOTTOM_Y).InnerText);
				}
			}
			// The faceRect node is required; when it is missing, SelectNodes on the null node
			// throws.
			XmlNode faceRect = root.SelectSingleNode(XMLWriter.TAG_FACE_RECT);
			XmlNodeList faceRectItem = faceRect.SelectNodes(XMLWriter.TAG_ITEM);
			if(faceRectItem.Count != 0)
			{
				for(int i = 0;i < faceRectItem.Count;i++)
				{
					XmlNode item = faceRectItem.Item(i);
					// Each item fills the row named by its y attribute, e.g. y=5, x1=10, x2=40
					// sets faceRect[5,0]=10 and faceRect[5,1]=40; rows no item names keep their
					// values, and a y outside the array's first dimension throws
					// IndexOutOfRangeException.
					int y = int.Parse(item.Attributes[XMLWriter.ATTR_FACERECT_Y].InnerText);
					info.faceRect[y , 0] = int.Parse(item.Attributes[XMLWriter.ATTR_FACERECT_X1].InnerText);
					info.faceRect[y , 1] = int.Parse(item.Attributes[XMLWriter.ATTR_FACERECT_X2].InnerText);
				}
			}
		}

		/// <summary>
		/// xmlファイルを読み込んでGroupInfoに変換
		/// </summary>
		/// <param name="fileName">jpファイルパス</param>
		/// <returns>グループ情報</returns>
		public static GroupInfo LoadGroupInfo(string fileName,int flg)
		{
			GroupInfo groupInfo = new GroupInfo();

			// The items list is filled in place through this alias; if any required part is
			// missing, the GroupInfo comes back with only its default values.
			var items = groupInfo.items;

			XmlDocument doc = new XmlDocument();
			doc.Load(fileName);
			// Selecting from the document matches only a document element named info, so the loop
			// runs at most once.
			XmlNodeList root = doc.SelectNodes("info");
			if(root != null)
			{
				foreach(XmlNode sn in root)
				{
					//グループ属性データ
					XmlAttribute attr_id = sn.Attributes["id"];
					XmlAttribute attr_name = sn.Attributes["name"];

					XmlNode node_image = sn.SelectSingleNode("image");
					XmlNode node_sortorder = sn.SelectSingleNode("sortorder");

					/* counts */
					XmlAttribute attrCounts = null;
					// The item count comes from the motion element's count attribute, or from the
					// adorn element's when there is no motion element or it has no count.
					XmlNode motionNode = sn.SelectSingleNode("motion");
					if(motionNode != null)
					{
						attrCounts = motionNode.Attributes["count"];
					}
					if(attrCounts == null)
					{
						XmlNode adornNode = sn.SelectSingleNode("adorn");
						if(adornNode != null)
						{
							attrCounts = adornNode.Attributes["count"];
						}
					}

					// All five parts must be present before anything is copied into groupInfo.
					if(attr_id != null && attr_name != null && node_image != null && node_sortorder != null && attrCounts != null)
					{
						groupInfo.id = attr_id.InnerText;
						groupInfo.name = attr_name.InnerText;
						groupInfo.previewImgName = node_image.InnerText;
						groupInfo.sortOrder = int.Parse(node_sortorder.InnerText);
						groupInfo.itemCount = int.Parse(attrCounts.InnerText);

						XmlNodeList itemNodes = null;
						// Items come from motion/item, or from adorn/item when motion has none.
						itemNodes = sn.SelectNodes("motion/item");
						if(itemNodes == null || itemNodes.Count == 0)
						{
							itemNodes = sn.SelectNodes("adorn/item");
						}

						// The loop runs itemCount times, not itemNodes.Count times; each item
						// needs all six attributes, and a count larger than the number of items
						// makes Item(i) null and throws.
						for(int i = 0;i < groupInfo.itemCount;i++)
						{
							string id = itemNodes.Item(i).Attributes["id"].InnerText;
							string name = itemNodes.Item(i).Attributes["name"].InnerText;
							string image = itemNodes.Item(i).Attributes["image"].InnerText;
							string sortorder = itemNodes.Item(i).Attributes["sortorder"].InnerText;
							string deadline = itemNodes.Item(i).Attributes["deadline"].InnerText;
							string price = itemNodes.Item(i).Attributes["price"].InnerText;
							// Items with an empty id are skipped, so items can hold fewer entries
							// than itemCount, e.g. a count of 3 with one blank id yields two
							// items; sortorder and price must parse as integers.
							if(!string.IsNullOrEmpty(id))
							{
								ItemInfo item = new ItemInfo();
								item.id = id;
								item.name = name;
								item.previewImgName = image;
								item.sortOrder = int.Parse(sortorder);
								item.deadLine = deadline;
								item.price = int.Parse(price);
								items.Add(item);
							}
						}
					}
				}
			}

			return groupInfo;
		}
	}
}
