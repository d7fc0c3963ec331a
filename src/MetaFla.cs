using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MetaFla : ScriptableObject
{
	public MetaMovieClip[] _allSymbol;

	public int _id;

	public string docName;

	public int numToPreload;

	private int _loadedIndex;

	private int _indexOffset;

	public int _numTextures;

	public MetaFla(int pId)
	{
		_id = -1;
		docName = string.Empty;
		_id = pId;
	}

	public virtual void Init(string xmlText)
	{
		XMLParser xMLParser = new XMLParser();
		XML xML = xMLParser.Parse(xmlText);
		object obj = xML.GetNodeList("All")[0];
		if (!(obj is XML))
		{
			obj = RuntimeServices.Coerce(obj, typeof(XML));
		}
		XML xML2 = (XML)obj;
		XMLNodeList nodeList = xML2.GetNodeList("Symbol");
		docName = xML2.GetValue("@docName");
		// Counts are read through float parsing and truncated to int.
		_numTextures = (int)FlashUtils.myParseFloat(xML2.GetValue("@numTexture"));
		_allSymbol = new MetaMovieClip[nodeList.length];
		for (int i = 0; i < nodeList.length; i++)
		{
			MetaMovieClip[] allSymbol = _allSymbol;
			int num = i;
			MetaFla metaFla = this;
			object obj2 = nodeList[i];
			if (!(obj2 is XML))
			{
				obj2 = RuntimeServices.Coerce(obj2, typeof(XML));
			}
			allSymbol[num] = (MetaMovieClip)metaFla.CreateMetaDisplayObject((XML)obj2);
		}
	}

	public virtual MetaDisplayObject GetMetaDisplayObject(int classId)
	{
		// classId indexes the symbol list directly, so it must fall within 0 to the symbol count
		// minus one.
		return _allSymbol[classId];
	}

	public virtual MetaDisplayObject CreateMetaDisplayObject(XML xmlSymbol)
	{
		MetaMovieClipFrame[] array = null;
		string value = xmlSymbol.GetValue("@theClass");
		int theClassId = (int)FlashUtils.myParseFloat(xmlSymbol.GetValue("@theClassId"));
		bool isButton = xmlSymbol.GetValue("@isButton") == "1";
		bool isAnimAsset = xmlSymbol.GetValue("@isAnimAsset") == "1";
		XMLNodeList nodeList = xmlSymbol.GetNodeList("Frame");
		XMLNodeList nodeList2 = xmlSymbol.GetNodeList("FrameLabel");
		MetaMovieClip metaMovieClip = new MetaMovieClip();
		metaMovieClip.theClassId = theClassId;
		metaMovieClip.theClassName = value;
		metaMovieClip.name = "instance";
		metaMovieClip.isButton = isButton;
		metaMovieClip.isAnimAsset = isAnimAsset;
		metaMovieClip.metaFlaId = _id;
		// Tracks the largest number of children in any frame, stored as maxDisplayObjects.
		int num2 = 0;
		if (!RuntimeServices.EqualityOperator(nodeList2, null))
		{
			metaMovieClip.frameLabels = new string[nodeList2.length];
			metaMovieClip.frameLabelsId = new int[nodeList2.length];
			for (int i = 0; i < nodeList2.length; i++)
			{
				object obj = nodeList2[i];
				if (!(obj is XML))
				{
					obj = RuntimeServices.Coerce(obj, typeof(XML));
				}
				XML xML = (XML)obj;
				int num3 = (int)FlashUtils.myParseFloat(xML.GetValue("@i"));
				string value2 = xML.GetValue("@name");
				metaMovieClip.frameLabels[i] = value2;
				metaMovieClip.frameLabelsId[i] = num3;
			}
		}
		intArray intArray = new intArray();
		array = new MetaMovieClipFrame[nodeList.length];
		for (int j = 0; j < nodeList.length; j++)
		{
			object obj2 = nodeList[j];
			if (!(obj2 is XML))
			{
				obj2 = RuntimeServices.Coerce(obj2, typeof(XML));
			}
			XML xML2 = (XML)obj2;
			XMLNodeList nodeList3 = xML2.GetNodeList("DisplayObject");
			int num4 = 0;
			if (!RuntimeServices.EqualityOperator(nodeList3, null))
			{
				num4 = nodeList3.length;
			}
			MetaMovieClipFrame metaMovieClipFrame = null;
			if (num4 > num2)
			{
				num2 = num4;
			}
			metaMovieClipFrame = new MetaMovieClipFrame();
			metaMovieClipFrame.metaDisplayObjects = new MetaDisplayObject[num4];
			string value3 = xML2.GetValue("@bounds");
			if (value3 == null)
			{
				Debug.Log(RuntimeServices.op_Addition("no bounds ", value));
			}
			else
			{
				// Bounds are "x,y,width,height" in that order.
				UnityScript.Lang.Array array2 = (UnityScript.Lang.Array)value3.Split(new char[1] { "," [0] });
				MetaRectangle bounds = metaMovieClipFrame.bounds;
				object obj3 = array2[0];
				if (!(obj3 is string))
				{
					obj3 = RuntimeServices.Coerce(obj3, typeof(string));
				}
				bounds.x = (float)FlashUtils.myParseFloat((string)obj3);
				MetaRectangle bounds2 = metaMovieClipFrame.bounds;
				object obj4 = array2[1];
				if (!(obj4 is string))
				{
					obj4 = RuntimeServices.Coerce(obj4, typeof(string));
				}
				bounds2.y = (float)FlashUtils.myParseFloat((string)obj4);
				MetaRectangle bounds3 = metaMovieClipFrame.bounds;
				object obj5 = array2[2];
				if (!(obj5 is string))
				{
					obj5 = RuntimeServices.Coerce(obj5, typeof(string));
				}
				bounds3.width = (float)FlashUtils.myParseFloat((string)obj5);
				MetaRectangle bounds4 = metaMovieClipFrame.bounds;
				object obj6 = array2[3];
				if (!(obj6 is string))
				{
					obj6 = RuntimeServices.Coerce(obj6, typeof(string));
				}
				bounds4.height = (float)FlashUtils.myParseFloat((string)obj6);
			}
			for (int k = 0; k < num4; k++)
			{
				MetaDisplayObject metaDisplayObject = null;
				object obj7 = nodeList3[k];
				if (!(obj7 is XML))
				{
					obj7 = RuntimeServices.Coerce(obj7, typeof(XML));
				}
				XML xML3 = (XML)obj7;
				string value4 = xML3.GetValue("@name");
				string value5 = xML3.GetValue("@theClass");
				bool flag = xML3.GetValue("@isTexture") == "1";
				string value6 = xML3.GetValue("@transform");
				string value7 = xML3.GetValue("@colorTransform");
				// The transform is six comma-separated numbers read as a, b, c, d, tx, ty; b and
				// ty are split across the two rows, and ty is negated.
				UnityScript.Lang.Array array3 = (UnityScript.Lang.Array)value6.Split(new char[1] { "," [0] });
				float num5 = FlashUtils.myParseFloat(xML3.GetValue("@alpha"));
				UnityScript.Lang.Array array4 = (UnityScript.Lang.Array)value7.Split(new char[1] { "," [0] });
				Vector4 c = default(Vector4);
				Vector4 v = default(Vector4);
				metaDisplayObject = new MetaDisplayObject();
				if (value5 == "TextField")
				{
					string value8 = xML3.GetValue("@textId");
					metaDisplayObject.text = xML3.GetValue("@text");
					if (value8 == null || value8 == string.Empty)
					{
						metaDisplayObject.textId = -1;
					}
					else
					{
						metaDisplayObject.textId = (int)FlashUtils.myParseFloat(value8);
					}
					metaDisplayObject.fontName = xML3.GetValue("@font");
					metaDisplayObject.width = (int)FlashUtils.myParseFloat(xML3.GetValue("@w"));
					metaDisplayObject.height = (int)FlashUtils.myParseFloat(xML3.GetValue("@h"));
					metaDisplayObject.textSize = (int)FlashUtils.myParseFloat(xML3.GetValue("@size"));
					metaDisplayObject.textAlign = xML3.GetValue("@align");
					uint num6 = (uint)FlashUtils.myParseFloat(xML3.GetValue("@color"));
					// Text colour is a packed 0xRRGGBB integer, e.g. 0xFF8000 gives r=1, g≈0.502,
					// b=0.
					metaDisplayObject.r = ((float)((num6 >> 16) & 0xFF) + 0f) / 255f;
					metaDisplayObject.g = ((float)((num6 >> 8) & 0xFF) + 0f) / 255f;
					metaDisplayObject.b = ((float)(num6 & 0xFF) + 0f) / 255f;
					metaDisplayObject.theClassId = -1;
				}
				else
				{
					if (value5 == "undefined")
					{
						Debug.LogError("Undefined class");
						// Skipped children leave a null entry in metaDisplayObjects, since the
						// array was sized before filtering.
						continue;
					}
					if (flag)
					{
						int width = (int)FlashUtils.myParseFloat(xML3.GetValue("@w"));
						int height = (int)FlashUtils.myParseFloat(xML3.GetValue("@h"));
						int packedSpriteframe = (int)FlashUtils.myParseFloat(xML3.GetValue("@frame"));
						int anchorX = (int)FlashUtils.myParseFloat(xML3.GetValue("@aX"));
						int anchorY = (int)FlashUtils.myParseFloat(xML3.GetValue("@aY"));
						metaDisplayObject.theClassId = -1;
						metaDisplayObject.prefabId = _id;
						// Texture children refer to a prefab named after this document rather than
						// a symbol class.
						metaDisplayObject.prefabName = RuntimeServices.op_Addition("FlashPrefabs/", docName);
						metaDisplayObject.packedSpriteframe = packedSpriteframe;
						metaDisplayObject.width = width;
						metaDisplayObject.height = height;
						metaDisplayObject.anchorX = anchorX;
						metaDisplayObject.anchorY = anchorY;
					}
					else
					{
						metaDisplayObject.theClassId = (int)FlashUtils.myParseFloat(xML3.GetValue("@theClassId"));
						if (metaDisplayObject.theClassId == -1)
						{
							Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("WARNING unknown displayObject ignored : ", value5), "/"), docName), "/"), value));
							continue;
						}
					}
				}
				metaDisplayObject.theClassName = value5;
				metaDisplayObject.name = value4;
				metaDisplayObject.metaFlaId = _id;
				Vector4 vector = new Vector4();
				c = vector;
				Vector4 vector2 = new Vector4();
				v = vector2;
				object obj8 = array3[0];
				if (!(obj8 is string))
				{
					obj8 = RuntimeServices.Coerce(obj8, typeof(string));
				}
				c.x = (float)FlashUtils.myParseFloat((string)obj8);
				object obj9 = array3[1];
				if (!(obj9 is string))
				{
					obj9 = RuntimeServices.Coerce(obj9, typeof(string));
				}
				c.y = (float)FlashUtils.myParseFloat((string)obj9);
				object obj10 = array3[2];
				if (!(obj10 is string))
				{
					obj10 = RuntimeServices.Coerce(obj10, typeof(string));
				}
				v.x = (float)FlashUtils.myParseFloat((string)obj10);
				object obj11 = array3[3];
				if (!(obj11 is string))
				{
					obj11 = RuntimeServices.Coerce(obj11, typeof(string));
				}
				v.y = (float)FlashUtils.myParseFloat((string)obj11);
				object obj12 = array3[4];
				if (!(obj12 is string))
				{
					obj12 = RuntimeServices.Coerce(obj12, typeof(string));
				}
				c.w = (float)FlashUtils.myParseFloat((string)obj12);
				object obj13 = array3[5];
				if (!(obj13 is string))
				{
					obj13 = RuntimeServices.Coerce(obj13, typeof(string));
				}
				v.w = -(float)FlashUtils.myParseFloat((string)obj13);
				metaDisplayObject.transform = new Meta2DTransform();
				metaDisplayObject.transform.LoadFromFromRows(c, v);
				uint num7 = (uint)FlashUtils.myParseFloat(value7);
				MetaColorTransform colorTransform = metaDisplayObject.transform.colorTransform;
				object obj14 = array4[0];
				if (!(obj14 is string))
				{
					obj14 = RuntimeServices.Coerce(obj14, typeof(string));
				}
				// RGB multipliers are 0 to 255 and scaled to 0 to 1; the fourth value is kept
				// unscaled.
				colorTransform.r = (float)FlashUtils.myParseFloat((string)obj14) / 255f;
				MetaColorTransform colorTransform2 = metaDisplayObject.transform.colorTransform;
				object obj15 = array4[1];
				if (!(obj15 is string))
				{
					obj15 = RuntimeServices.Coerce(obj15, typeof(string));
				}
				colorTransform2.g = (float)FlashUtils.myParseFloat((string)obj15) / 255f;
				MetaColorTransform colorTransform3 = metaDisplayObject.transform.colorTransform;
				object obj16 = array4[2];
				if (!(obj16 is string))
				{
					obj16 = RuntimeServices.Coerce(obj16, typeof(string));
				}
				colorTransform3.b = (float)FlashUtils.myParseFloat((string)obj16) / 255f;
				MetaColorTransform colorTransform4 = metaDisplayObject.transform.colorTransform;
				object obj17 = array4[3];
				if (!(obj17 is string))
				{
					obj17 = RuntimeServices.Coerce(obj17, typeof(string));
				}
				colorTransform4.a = (float)FlashUtils.myParseFloat((string)obj17);
				metaDisplayObject.transform.colorTransform.alpha = num5;
				metaMovieClipFrame.metaDisplayObjects[k] = metaDisplayObject;
			}
			// A frame's "@i" lists every timeline frame it covers, e.g. "3,4,5" maps three
			// timeline frames to this one stored frame.
			string value9 = xML2.GetValue("@i");
			int num8 = value9.Split(new char[1] { "," [0] }).Length;
			array[j] = metaMovieClipFrame;
			for (int l = 0; l < num8; l++)
			{
				intArray.push(j);
			}
		}
		metaMovieClip.maxDisplayObjects = num2;
		metaMovieClip.metaMovieClipFrames = array;
		metaMovieClip.stopOnEnter = new bool[intArray.length];
		metaMovieClip.frameToMetaId = new int[intArray.length];
		// stopOnEnter and frameToMetaId are indexed by timeline frame, not stored frame.
		for (int m = 0; m < metaMovieClip.stopOnEnter.Length; m++)
		{
			metaMovieClip.stopOnEnter[m] = false;
			metaMovieClip.frameToMetaId[m] = intArray.vectorArray[m];
		}
		if (isButton)
		{
			if (metaMovieClip.GetFrame("out") - 2 >= metaMovieClip.stopOnEnter.Length)
			{
				Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("CACA", value), "/"), metaMovieClip.GetFrame("out") - 2), "/"), metaMovieClip.stopOnEnter.Length));
			}
			if (metaMovieClip.HasFrameLabel("down"))
			{
				metaMovieClip.stopOnEnter[metaMovieClip.GetFrame("down") - 2] = true;
			}
			if (metaMovieClip.HasFrameLabel("over"))
			{
				metaMovieClip.stopOnEnter[metaMovieClip.GetFrame("over") - 2] = true;
			}
			if (metaMovieClip.HasFrameLabel("out") && metaMovieClip.GetFrame("out") - 2 < metaMovieClip.stopOnEnter.Length)
			{
				metaMovieClip.stopOnEnter[metaMovieClip.GetFrame("out") - 2] = true;
			}
			if (metaMovieClip.HasFrameLabel("selected"))
			{
				metaMovieClip.stopOnEnter[metaMovieClip.GetFrame("selected") - 2] = true;
			}
			// The last timeline frame of a button always stops.
			metaMovieClip.stopOnEnter[metaMovieClip.stopOnEnter.Length - 1] = true;
		}
		return metaMovieClip;
	}

	public virtual int id
	{
		get
		{
			return _id;
		}
	}

	public virtual bool allLoaded
	{
		get
		{
			// False until symbols exist and _loadedIndex has reached their count.
			return _allSymbol != null ? _loadedIndex >= _allSymbol.Length : false;
		}
	}

	public virtual int numTextures
	{
		get
		{
			return _numTextures;
		}
	}

	public virtual int indexOffset
	{
		get
		{
			return _indexOffset;
		}
		set
		{
			_indexOffset = value;
		}
	}
}
