/*
 * Parses an XML description of a Flash document into MetaMovieClip symbol definitions held in
 * _allSymbol, in document order. Init reads the root "All" node, the document name and the texture
 * count, then builds each Symbol through CreateMetaDisplayObject. docName must be set first,
 * because texture children build their prefab names from it. Each symbol's stored frames hold
 * child definitions (text fields, packed-sprite textures or references to other symbol classes)
 * with their 2D and colour transforms. Each symbol also holds a map from timeline frame to stored
 * frame and, for buttons, the frames that stop on entry.
 */
using System;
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

	/// <summary>
	/// _id ends up as pId and docName starts empty; every created definition copies _id into
	/// metaFlaId.
	/// </summary>
	public MetaFla(int pId)
	{
		_id = -1;
		docName = string.Empty;
		_id = pId;
	}

	/// <summary>
	/// Replaces any previous _allSymbol with one definition per Symbol node.
	/// </summary>
	public virtual void Init(string xmlText)
	{
		XMLParser parser = new XMLParser();
		XML doc = parser.Parse(xmlText);
		XML allXml = (XML)doc.GetNodeList("All")[0];
		XMLNodeList symbolNodes = allXml.GetNodeList("Symbol");
		docName = allXml.GetValue("@docName");
		// Counts are read through float parsing and truncated to int.
		_numTextures = (int)FlashUtils.myParseFloat(allXml.GetValue("@numTexture"));
		_allSymbol = new MetaMovieClip[symbolNodes.length];
		for (int i = 0; i < symbolNodes.length; i++)
		{
			_allSymbol[i] = (MetaMovieClip)CreateMetaDisplayObject((XML)symbolNodes[i]);
		}
	}

	public virtual MetaDisplayObject GetMetaDisplayObject(int classId)
	{
		// classId indexes the symbol list directly, so it must fall within 0 to the symbol count
		// minus one.
		return _allSymbol[classId];
	}

	/// <summary>
	/// Builds one MetaMovieClip from a Symbol node in this order: class attributes, frame labels,
	/// each Frame's bounds and children, the timeline mapping, and finally button stops. It returns
	/// the clip typed as MetaDisplayObject, and Init casts it back.
	/// </summary>
	public virtual MetaDisplayObject CreateMetaDisplayObject(XML xmlSymbol)
	{
		MetaMovieClipFrame[] frames = null;
		string className = xmlSymbol.GetValue("@theClass");
		int theClassId = (int)FlashUtils.myParseFloat(xmlSymbol.GetValue("@theClassId"));
		// A flag is true only when its attribute is exactly "1"; any other value gives false.
		bool isButton = xmlSymbol.GetValue("@isButton") == "1";
		bool isAnimAsset = xmlSymbol.GetValue("@isAnimAsset") == "1";
		XMLNodeList frameNodes = xmlSymbol.GetNodeList("Frame");
		XMLNodeList labelNodes = xmlSymbol.GetNodeList("FrameLabel");
		MetaMovieClip metaMovieClip = new MetaMovieClip();
		metaMovieClip.theClassId = theClassId;
		metaMovieClip.theClassName = className;
		metaMovieClip.name = "instance";
		metaMovieClip.isButton = isButton;
		metaMovieClip.isAnimAsset = isAnimAsset;
		metaMovieClip.metaFlaId = _id;
		// Tracks the largest number of children in any frame, stored as maxDisplayObjects.
		int maxChildren = 0;
		// Labels are optional; without FrameLabel nodes, frameLabels and frameLabelsId are not
		// assigned here. Each label's name and frame number share one index across the two arrays.
		if (labelNodes != null)
		{
			metaMovieClip.frameLabels = new string[labelNodes.length];
			metaMovieClip.frameLabelsId = new int[labelNodes.length];
			for (int i = 0; i < labelNodes.length; i++)
			{
				XML labelXml = (XML)labelNodes[i];
				int labelFrame = (int)FlashUtils.myParseFloat(labelXml.GetValue("@i"));
				string labelName = labelXml.GetValue("@name");
				metaMovieClip.frameLabels[i] = labelName;
				metaMovieClip.frameLabelsId[i] = labelFrame;
			}
		}
		// Collects, for each timeline frame in order, the index of the stored frame that draws it.
		intArray timelineFrames = new intArray();
		frames = new MetaMovieClipFrame[frameNodes.length];
		for (int j = 0; j < frameNodes.length; j++)
		{
			XML frameXml = (XML)frameNodes[j];
			XMLNodeList childNodes = frameXml.GetNodeList("DisplayObject");
			// A Frame with no DisplayObject nodes gets an empty child array.
			int numChildren = 0;
			if (childNodes != null)
			{
				numChildren = childNodes.length;
			}
			MetaMovieClipFrame metaMovieClipFrame = null;
			if (numChildren > maxChildren)
			{
				maxChildren = numChildren;
			}
			metaMovieClipFrame = new MetaMovieClipFrame();
			metaMovieClipFrame.metaDisplayObjects = new MetaDisplayObject[numChildren];
			string boundsText = frameXml.GetValue("@bounds");
			// Missing bounds are only logged, and the frame's bounds are left as created.
			if (boundsText == null)
			{
				Debug.Log("no bounds " + className);
			}
			else
			{
				// Bounds are "x,y,width,height" in that order.
				UnityScript.Lang.Array boundsParts = (UnityScript.Lang.Array)boundsText.Split(new char[] { ',' });
				metaMovieClipFrame.bounds.x = FlashUtils.myParseFloat((string)boundsParts[0]);
				metaMovieClipFrame.bounds.y = FlashUtils.myParseFloat((string)boundsParts[1]);
				metaMovieClipFrame.bounds.width = FlashUtils.myParseFloat((string)boundsParts[2]);
				metaMovieClipFrame.bounds.height = FlashUtils.myParseFloat((string)boundsParts[3]);
			}
			for (int k = 0; k < numChildren; k++)
			{
				MetaDisplayObject metaDisplayObject = null;
				XML childXml = (XML)childNodes[k];
				string childName = childXml.GetValue("@name");
				string childClass = childXml.GetValue("@theClass");
				bool isTexture = childXml.GetValue("@isTexture") == "1";
				string transformText = childXml.GetValue("@transform");
				string colorTransformText = childXml.GetValue("@colorTransform");
				// The transform is six comma-separated numbers read as a, b, c, d, tx, ty; b and
				// ty are split across the two rows, and ty is negated.
				UnityScript.Lang.Array transformParts = (UnityScript.Lang.Array)transformText.Split(new char[] { ',' });
				float alpha = FlashUtils.myParseFloat(childXml.GetValue("@alpha"));
				UnityScript.Lang.Array colorParts = (UnityScript.Lang.Array)colorTransformText.Split(new char[] { ',' });
				Vector4 row0 = default(Vector4);
				Vector4 row1 = default(Vector4);
				metaDisplayObject = new MetaDisplayObject();
				// Text fields have no class id (-1). Their text, font, box size, size and
				// alignment come from attributes. An empty or missing textId becomes -1.
				if (childClass == "TextField")
				{
					string textIdText = childXml.GetValue("@textId");
					metaDisplayObject.text = childXml.GetValue("@text");
					if (textIdText == null || textIdText == string.Empty)
					{
						metaDisplayObject.textId = -1;
					}
					else
					{
						metaDisplayObject.textId = (int)FlashUtils.myParseFloat(textIdText);
					}
					metaDisplayObject.fontName = childXml.GetValue("@font");
					metaDisplayObject.width = (int)FlashUtils.myParseFloat(childXml.GetValue("@w"));
					metaDisplayObject.height = (int)FlashUtils.myParseFloat(childXml.GetValue("@h"));
					metaDisplayObject.textSize = (int)FlashUtils.myParseFloat(childXml.GetValue("@size"));
					metaDisplayObject.textAlign = childXml.GetValue("@align");
					uint textColor = (uint)FlashUtils.myParseFloat(childXml.GetValue("@color"));
					// Text colour is a packed 0xRRGGBB integer, e.g. 0xFF8000 gives r=1, g≈0.502,
					// b=0.
					metaDisplayObject.r = ((textColor >> 16) & 0xFF) / 255f;
					metaDisplayObject.g = ((textColor >> 8) & 0xFF) / 255f;
					metaDisplayObject.b = (textColor & 0xFF) / 255f;
					metaDisplayObject.theClassId = -1;
				}
				else
				{
					if (childClass == "undefined")
					{
						Debug.LogError("Undefined class");
						// Skipped children leave a null entry in metaDisplayObjects, since the
						// array was sized before filtering.
						continue;
					}
					// Texture children also get class id -1 and record the packed sprite frame,
					// size and anchor instead.
					if (isTexture)
					{
						int width = (int)FlashUtils.myParseFloat(childXml.GetValue("@w"));
						int height = (int)FlashUtils.myParseFloat(childXml.GetValue("@h"));
						int packedSpriteframe = (int)FlashUtils.myParseFloat(childXml.GetValue("@frame"));
						int anchorX = (int)FlashUtils.myParseFloat(childXml.GetValue("@aX"));
						int anchorY = (int)FlashUtils.myParseFloat(childXml.GetValue("@aY"));
						metaDisplayObject.theClassId = -1;
						metaDisplayObject.prefabId = _id;
						// Texture children refer to a prefab named after this document rather than
						// a symbol class.
						metaDisplayObject.prefabName = "FlashPrefabs/" + docName;
						metaDisplayObject.packedSpriteframe = packedSpriteframe;
						metaDisplayObject.width = width;
						metaDisplayObject.height = height;
						metaDisplayObject.anchorX = anchorX;
						metaDisplayObject.anchorY = anchorY;
					}
					else
					{
						metaDisplayObject.theClassId = (int)FlashUtils.myParseFloat(childXml.GetValue("@theClassId"));
						// A symbol reference whose class id is -1 is skipped with a warning and
						// leaves a null slot, as in the undefined case.
						if (metaDisplayObject.theClassId == -1)
						{
							Debug.Log("WARNING unknown displayObject ignored : " + childClass + "/" + docName + "/" + className);
							continue;
						}
					}
				}
				metaDisplayObject.theClassName = childClass;
				metaDisplayObject.name = childName;
				metaDisplayObject.metaFlaId = _id;
				// row0 becomes (a, b, 0, tx) and row1 becomes (c, d, 0, -ty). For example,
				// "1,0,0,1,10,20" gives row0 (1,0,0,10) and row1 (0,1,0,-20).
				row0 = new Vector4();
				row1 = new Vector4();
				row0.x = FlashUtils.myParseFloat((string)transformParts[0]);
				row0.y = FlashUtils.myParseFloat((string)transformParts[1]);
				row1.x = FlashUtils.myParseFloat((string)transformParts[2]);
				row1.y = FlashUtils.myParseFloat((string)transformParts[3]);
				row0.w = FlashUtils.myParseFloat((string)transformParts[4]);
				row1.w = -FlashUtils.myParseFloat((string)transformParts[5]);
				metaDisplayObject.transform = new Meta2DTransform();
				metaDisplayObject.transform.LoadFromRows(row0, row1);
				// RGB multipliers are 0 to 255 and scaled to 0 to 1; the fourth value is kept
				// unscaled.
				metaDisplayObject.transform.colorTransform.r = FlashUtils.myParseFloat((string)colorParts[0]) / 255f;
				metaDisplayObject.transform.colorTransform.g = FlashUtils.myParseFloat((string)colorParts[1]) / 255f;
				metaDisplayObject.transform.colorTransform.b = FlashUtils.myParseFloat((string)colorParts[2]) / 255f;
				metaDisplayObject.transform.colorTransform.a = FlashUtils.myParseFloat((string)colorParts[3]);
				metaDisplayObject.transform.colorTransform.alpha = alpha;
				// Stored at index k, so children keep their XML order, with gaps where a child was
				// skipped.
				metaMovieClipFrame.metaDisplayObjects[k] = metaDisplayObject;
			}
			// A frame's "@i" lists every timeline frame it covers, e.g. "3,4,5" maps three
			// timeline frames to this one stored frame.
			string frameIndices = frameXml.GetValue("@i");
			int numTimelineFrames = frameIndices.Split(new char[] { ',' }).Length;
			frames[j] = metaMovieClipFrame;
			for (int l = 0; l < numTimelineFrames; l++)
			{
				timelineFrames.push(j);
			}
		}
		metaMovieClip.maxDisplayObjects = maxChildren;
		metaMovieClip.metaMovieClipFrames = frames;
		metaMovieClip.stopOnEnter = new bool[timelineFrames.length];
		metaMovieClip.frameToMetaId = new int[timelineFrames.length];
		// stopOnEnter and frameToMetaId are indexed by timeline frame, not stored frame.
		for (int m = 0; m < metaMovieClip.stopOnEnter.Length; m++)
		{
			metaMovieClip.stopOnEnter[m] = false;
			metaMovieClip.frameToMetaId[m] = timelineFrames.vectorArray[m];
		}
		// Label frame numbers are shifted down by 2 to index stopOnEnter, so a label on frame 3
		// marks index 1. Only "out" is range-checked, so the other labels must land inside the
		// timeline. At least one timeline frame is needed for the last-frame stop.
		if (isButton)
		{
			// An "out" label past the end is only logged here; the check in the "out" branch below
			// then skips setting it.
			if (metaMovieClip.GetFrame("out") - 2 >= metaMovieClip.stopOnEnter.Length)
			{
				Debug.Log("CACA" + className + "/" + (metaMovieClip.GetFrame("out") - 2) + "/" + metaMovieClip.stopOnEnter.Length);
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

	/// <summary>
	/// Returns the pId given to the constructor.
	/// </summary>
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

	/// <summary>
	/// Stored and returned unchanged; nothing else in this class reads it.
	/// </summary>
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
