/*
 * Draws a display-object tree each pass by walking it depth-first without recursion. The walk
 * pushes each container's concatenated matrix and color transform down to its children, then
 * writes each bitmap, shape or text field onto its Unity object as mesh vertices, color and
 * position. A shared depth counter is reset at the start of every pass, falls with each drawn item
 * and becomes that item's z value. Text fields inside a batch are queued and later drawn grouped
 * by font. Objects with mouse events get box colliders fitted to their hit area, and because all
 * working state is static, every renderer instance shares it.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class DisplayObjectRenderer : MonoBehaviour
{
	public DisplayObject displayObject;

	/// <summary>
	/// Scratch corners for AddMouseCollider, kept static so no vectors are created per call.
	/// </summary>
	static private Vector3 _tempVecSE = new Vector3(0, 0, 0);
	static private Vector3 _tempVecNW = new Vector3(0, 0, 0);

	/// <summary>
	/// Queue of text fields waiting for DrawTextFieldBatch; _txtFieldIndex is the last filled slot,
	/// and -1 means the queue is empty.
	/// </summary>
	static private TextField[] _txtField = new TextField[150];
	static private int _txtFieldIndex = -1;
	static private Matrix4x4 _startMatrix;
	static private Color _startColor;
	/// <summary>
	/// Reset to 0 before each pass and lowered by each drawn bitmap and text field, and by shapes
	/// that add depth, so later items get lower z values.
	/// </summary>
	static private int _depth;

	/// <summary>
	/// Filled by DrawAllShapeOnTexture, which also raises _hasShapeToDrawOnTexture.
	/// </summary>
	static private ShapeObjectArray _allShapes = new ShapeObjectArray();
	static private ShapeObjectArray _allShapesToStopDepth = new ShapeObjectArray();
	static private bool _hasShapeToDrawOnTexture;

	/// <summary>
	/// Sets the starting transform to identity; DrawRecur2 copies _startMatrix into the root at the
	/// start of each pass.
	/// </summary>
	public virtual void Start ()
	{
		_startMatrix = Matrix4x4.identity;
		_startColor = Color.white;
	}

	/// <summary>
	/// Runs one full pass per frame without end, resetting _depth first so z values start from 0
	/// every frame.
	/// </summary>
	public virtual IEnumerator  DrawCoRoute ()
	{
		while (true) {

			_depth = 0;
			DrawRecur2();

			yield return null;
		}
	}

	public virtual void Draw ()
	{
		_depth = 0;
		DrawRecur2();
	}

	/// <summary>
	/// Iterative pre-order walk. The stack is linked through each node's tempNext, with last as its
	/// top and curStackCount as its size. The root stays at the bottom as a sentinel, and the count
	/// reaching 0 ends the loop before the root is handled a second time.
	/// </summary>
	public virtual void DrawRecur2 ()
	{						
		displayObject.transform.concatenatedMatrix = _startMatrix;

		int numChild = 0;
		int curStackCount = 1;
		DisplayObject cur = displayObject;			
		DisplayObject last = cur;
		bool drawingTxt =  false;
		ShapeObject s = null;
		DisplayObjectContainer d = null;
		DisplayObject c = null;
		TextField txt = null;

		bool hasConcatMatrix = false;
		Transform2D ctm = null;
		Transform2D tm = null;

		_txtFieldIndex = -1;
		while (curStackCount >0){

			// Invisible nodes neither draw nor push their children, so their whole subtree is
			// skipped.
			if (cur.visible) {	

				if (cur.endTextFieldBatch ){
					DrawTextFieldBatch();
					drawingTxt = false;
				}

				// Here last is the node visited after cur's subtree, so marking it closes the
				// batch there; the flag stays set on that node in later passes.
				if (cur.startTextFieldBatch ){
					drawingTxt = true;
					if(last!=null)last.endTextFieldBatch = true;
				}

				if(cur.hasMouseEvent && cur.mouseEnabled){
					AddMouseCollider(cur, cur.transform.concatenatedMatrix);
				}

				if (cur.isBitmap) {
					Bitmap b = cur as Bitmap;
					DrawBitmap(b, b.transform.concatenatedMatrix, b.transform.colorTransform);
				} else if (cur.isShapeObject) {

					s = cur as ShapeObject;
					DrawShape(s, s.transform.concatenatedMatrix, s.transform.colorTransform);

				} else if (cur.isTextField) {

					txt = cur as TextField;
					// Drop-shadow copies are handled only while their main field is visible.
					// Inside a batch the field is queued instead of drawn.
					if(!txt.isADropShadow || txt.myMainTxtField.visible){
						if(drawingTxt){
							_txtFieldIndex ++;
							_txtField[_txtFieldIndex] = txt;
						} else
							DrawTextField(txt, txt.transform.concatenatedMatrix, txt.transform.colorTransform);	
						txt.onEnterFrame();
					}
				} else {
					// Any other node is treated as a container. Its children are pushed from
					// lastChild backwards through prevSibling, so the first child ends on top and
					// is visited first.
					cur.onEnterFrame();

					d = cur as DisplayObjectContainer;					

					//stack
					numChild = d.numChildren;

					tm = cur.transform;

					hasConcatMatrix = tm.mustUpdateConcatenated;

					c = d.lastChild;
					while (numChild>0){						
						//stack

						curStackCount ++;
						c.tempNext = last;
						last = c;

						ctm = c.transform;

						// A child's concatenated matrix and rotation are rebuilt only when it or
						// its parent changed. Flagging the child passes the change on to its own
						// children and tells the draw methods to reposition it.
						if(ctm.mustUpdateConcatenated||hasConcatMatrix){	
							if(ctm._isDirty)
								ctm.CalcMatrix();

							ctm.concatenatedMatrix = tm.concatenatedMatrix * ctm._matrix;
							
							ctm.concatenatedRot= tm.concatenatedRot +ctm.rotation;		
							ctm.mustUpdateConcatenated = true;
						}					

						// The color transform is concatenated on every pass, whether or not the
						// matrix changed.
						ctm.colorTransform.Concat(tm.colorTransform);
						
						numChild --;
						c = c.prevSibling;
						
					}

					// Cleared only after every child has read the flag, so one change reaches the
					// whole subtree.
					tm.mustUpdateConcatenated = false;
				}
				
			}

			//set the loop variable
			curStackCount--;
			// Pop: the top becomes cur, and its link is cleared so the next pass starts from empty
			// links.
			cur = last;
			last = cur.tempNext;
			cur.tempNext = null;

			
		}

		// Flushes text still queued when the walk ends, such as a batch whose closing node was
		// never reached or was invisible.
		DrawTextFieldBatch();		
	}

	/// <summary>
	/// Draws the queued text fields grouped by font. Each outer pass takes the font of the first
	/// remaining entry, then draws and clears every entry with that font, while cpt counts what is
	/// left. Example: fonts A, B, A are drawn as slots 0 and 2, then slot 1.
	/// </summary>
	public virtual void DrawTextFieldBatch (){

		TextField td = null;
		string name = null;
		bool inBatch;
		inBatch = false;				
		int i=0;
		int cpt = _txtFieldIndex;
		while(cpt >=0){
			inBatch = false;		
			for(i=0;i<=_txtFieldIndex;i++){
				td = _txtField[i];
				if(td != null){
					if(!inBatch){
						name = td.fontNameUsed;
						inBatch = true;	
					}
					
					if(td.fontNameUsed == name){
						DrawTextField(td, td.transform.concatenatedMatrix, td.transform.colorTransform);		
						_txtField[i] = null;
						cpt--;
					}
					
				}	
			}			
		}
		_txtFieldIndex = -1;
	}

	/// <summary>
	/// Fits the object's box collider to its hit area. Both corners, offset by the registration
	/// point, go through the concatenated matrix, the size comes from their difference truncated to
	/// whole units, and z comes from the current depth scaled by 0.01.
	/// </summary>
	public virtual void AddMouseCollider (DisplayObject d, Matrix4x4 matrix)
	{
		ColliderListener cl = ColliderListener.GetColliderListener(d);
		
		float regXWithHitArea = -d.regX+d.hitArea.x;
		float regYWithHitArea = d.regY-d.hitArea.y;
		float zDepth = _depth * 0.01f;
		
		float w = d.hitArea.width;
		float h = d.hitArea.height;
		
		_tempVecNW.x = regXWithHitArea;
		_tempVecNW.y = regYWithHitArea;
		
		_tempVecSE.x = regXWithHitArea +w;
		_tempVecSE.y = regYWithHitArea +h;
		
		_tempVecSE = matrix.MultiplyPoint3x4(_tempVecSE);
		_tempVecNW = matrix.MultiplyPoint3x4(_tempVecNW);
		
		int width = (int)(_tempVecSE.x - _tempVecNW.x);
		int height = (int)(_tempVecNW.y - _tempVecSE.y);
		
		Vector3 size = cl.boxCollider.size;
		size.x = width;
		size.y = height;
		cl.boxCollider.size = size;
		
		size = cl.boxCollider.center; 
		size.x = _tempVecSE.x - width*0.5f;
		size.y = _tempVecNW.y + height*0.5f;
		size.z = zDepth;
		cl.boxCollider.center = size;
	}

	/// <summary>
	/// Rebuilds the bitmap's quad from its width and height, with downward y stored as negative,
	/// and transforms each corner by the matrix. Unity's mesh.vertices returns a copy, so the array
	/// has to be assigned back. Color is set only when it differs.
	/// </summary>
	public virtual void DrawBitmap (Bitmap s, Matrix4x4 matrix, ColorTransform color)
	{
		_depth--;		
		PackedSprite ps= (PackedSprite) s.go.GetComponent(typeof(PackedSprite));
		Color c = color.concatColor ;
		
		Vector3 pos = s.go.transform.position;
		pos.z = _depth;
		s.go.transform.position = pos;
		
		if(ps.color.r != c.r || ps.color.g != c.g || ps.color.b != c.b || ps.color.a != c.a)	{
			ps.SetColor(c);
		}
		
		
		float textureWidth = s.width;
		float textureHeight = -s.height;
		
		Vector3[] vertices = ((MeshFilter)s.go.GetComponent(typeof(MeshFilter))).mesh.vertices;
		
		vertices[0].x = vertices[0].y = vertices[0].z= vertices[1].x =  vertices[1].z = vertices[2].z= vertices[3].y = vertices[3].z = 0;
		vertices[1].y = vertices[2].y =  textureHeight;
		vertices[2].x = vertices[3].x =  textureWidth;
		
		
		vertices[0] = matrix.MultiplyPoint3x4(vertices[0]);
		vertices[1] = matrix.MultiplyPoint3x4(vertices[1]);
		vertices[2] = matrix.MultiplyPoint3x4(vertices[2]);
		vertices[3] = matrix.MultiplyPoint3x4(vertices[3]);
		
		((MeshFilter)s.go.GetComponent(typeof(MeshFilter))).mesh.vertices = vertices;
		
	}

	/// <summary>
	/// On the first draw for a cached object, this sets up the text, width, alignment and character
	/// size. Later draws only refresh the color and, when textDirty is set, the text. Position,
	/// rotation and scale are written only when the transform was flagged, but z always gets the
	/// new depth.
	/// </summary>
	public virtual void DrawTextField (TextField txt, Matrix4x4 matrix, ColorTransform color)
	{
		_depth--;
		
		MetaCachedGO go = PrefabManager.getInstance().GetPrefabByTextField(txt);
		
		SpriteText spriteSp = go.packedSprite as SpriteText;

		int xOffset = 0;

		if(go.firstDrawPerCache){
			spriteSp.Text = txt.GetText();	
			int textX = 0;
			int maxSize = 30;
			int minSize = 10;
			xOffset=0;
			txt.yOffset = 0;
			
			// Per-size padding added to txt.size to give the starting character size. Example:
			// size 22 first takes 40 and xOffset 5, then 38, so the search starts at 60.
			if(txt.size==36 || txt.size==30){
				maxSize = 90;
			}
			if(txt.size==16){
				maxSize = 46;
				xOffset = 5;
			}
			if(txt.size==20||txt.size==22){
				maxSize = 40;		
				xOffset = 5;
			}
			if(txt.size==22){
				maxSize = 38;	
			}
			if(txt.size==24){
				maxSize = 48;		
			}
			if(txt.size==26){
				maxSize = 48;		
			}
			if(txt.size==32){
				maxSize = 48;			
			}
			
			
			spriteSp.maxWidth =((txt.width+textX));
			
			string alignTxt = txt.align;
			if(alignTxt=="l"){
				spriteSp.anchor = SpriteText.Anchor_Pos.Upper_Left ;
				spriteSp.alignment = SpriteText.Alignment_Type.Left ;						
			}else if(alignTxt=="c"){
				spriteSp.anchor =  SpriteText.Anchor_Pos.Upper_Center  ;
				spriteSp.alignment =  SpriteText.Alignment_Type.Center ;				
			}else if(alignTxt=="r"){
				spriteSp.anchor =  SpriteText.Anchor_Pos.Upper_Right  ;
				spriteSp.alignment =  SpriteText.Alignment_Type.Right ;				
			}
			
			int charSize = (int)(txt.size+maxSize);
			bool firstTime = true;
			int compText = 0;
			// Shrinks the character size by 1 until the rendered height fits txt.height or the
			// size reaches minSize; the loop always runs at least once.
			while((txt.height < compText && charSize > minSize) || firstTime){
				firstTime =false;
				spriteSp.SetCharacterSize(charSize);
				spriteSp.SetColor (txt.color);	
				compText = (int) (spriteSp.TopLeft.y -spriteSp.BottomRight.y );
				
				
				charSize --;
			}
			
			
			// Moves the text down by half the free height. With height 40 and measured height 20,
			// yOffset is 40/2 - 20 + 10 = 10.
			if(txt.centerInY)
				txt.yOffset = (int) (txt.height/2.0f - compText+(compText/2.0f)   );
			
			go.firstDrawPerCache = false;			
		}else {
			
			spriteSp.SetColor (txt.color);		
			
			txt.textColorUsed = true;

			if (txt.textDirty) {
				spriteSp.Text = txt.GetText();	
				txt.textDirty = false;
			}
		}

		Vector3 p = go.transform.position;

		// xOffset is nonzero only on the first draw, so later repositioning uses the matrix
		// translation and txt.xOffset alone.
		if(txt.transform.mustUpdateConcatenated) {

			p.x = matrix.m03 + xOffset + txt.xOffset * txt.transform.scaleXFromMatrix;
			
			p.y = matrix.m13- txt.yOffset ;

			float rot = txt.transform.concatenatedRot/-540.0f * Math.PI;
			
			Quaternion qua = go.transform.localRotation;
			qua.z = rot;
			go.transform.localRotation = qua;
			
			float txtScale = txt.transform.scaleXFromMatrix;
			
			Vector3 scaleGo = go.transform.localScale;
			scaleGo.x = txtScale ;
			go.transform.localScale = scaleGo;
			
			txtScale = txt.transform.scaleYFromMatrix;
			scaleGo = go.transform.localScale;
			scaleGo.y = txtScale ;
			go.transform.localScale = scaleGo;
		}


		p.z  =  _depth;


		go.transform.position= p;
	}

	/// <summary>
	/// Each shape lowers the depth unless addDepth is false. The first draw of a cached object only
	/// hides its renderer and flags the transform. From the next draw on, color is applied, and the
	/// quad is rebuilt only while the flag is set, after which the flag is cleared.
	/// </summary>
	public virtual void DrawShape (ShapeObject s, Matrix4x4 matrix, ColorTransform color)
	{		
		if(s.addDepth)_depth--;


		MetaCachedGO go = PrefabManager.getInstance().GetPrefabByShapeObject(s);
		LitePackedSprite ps= go.packedSprite as LitePackedSprite;
		Color c = color.concatColor ;
		
		Vector3 pos = go.transform.position;
		
		pos.z =  _depth;
		
		go.transform.position = pos;
		
		if(s.layerGO!=-1)go.go.layer = s.layerGO;
		
		if(go.firstDraw){

			go.firstDraw = false;
			go.renderer.enabled = false;
			s.transform.mustUpdateConcatenated = true;
			
		}else {
		
			if(go.firstDrawPerCache){
				ps.SetColor(c);
				go.firstDrawPerCache = false;
				s.transform.mustUpdateConcatenated = true;//need update pos
			}	else {
		
				if(ps.color.r != c.r || ps.color.g != c.g || ps.color.b != c.b || ps.color.a != c.a)	{
					ps.SetColor(c);		
					s.transform.mustUpdateConcatenated = true;
				}
		
				ps.SetColor(c);
			}

			if(!s.transform.mustUpdateConcatenated)return;
		
			float textureWidth =s.textureWidth;
			float textureHeight = -s.textureHeight;
		
			if(s.transform.mustUpdateConcatenated){
				
				s.transform.mustUpdateConcatenated = false;
				
				Vector3[] vertices = go.meshVertices;
				
				vertices[0].x = vertices[0].y = vertices[0].z= vertices[1].x =  vertices[1].z = vertices[2].z= vertices[3].y = vertices[3].z = 0;
				vertices[1].y = vertices[2].y =  textureHeight;
				vertices[2].x = vertices[3].x =  textureWidth;
				
				

				// Shifts the quad by anchorX and -anchorY in local space before the matrix is
				// applied.
				vertices[0].x = vertices[0].x + s.anchorX;
				vertices[1].x = vertices[1].x + s.anchorX;
				vertices[2].x = vertices[2].x + s.anchorX;
				vertices[3].x = vertices[3].x + s.anchorX;
				
				vertices[0].y = vertices[0].y + -s.anchorY;
				vertices[1].y = vertices[1].y + -s.anchorY;
				vertices[2].y = vertices[2].y + -s.anchorY;
				vertices[3].y = vertices[3].y + -s.anchorY;
				
				vertices[0] = matrix.MultiplyPoint3x4(vertices[0]);
				vertices[1] = matrix.MultiplyPoint3x4(vertices[1]);
				vertices[2] = matrix.MultiplyPoint3x4(vertices[2]);
				vertices[3] = matrix.MultiplyPoint3x4(vertices[3]);
				
				go.mesh.vertices = vertices;
				
				
			}
		}
	}

	/// <summary>
	/// Collects every shape under d into _allShapes and raises _hasShapeToDrawOnTexture.
	/// </summary>
	public virtual void DrawAllShapeOnTexture (DisplayObjectContainer d)
	{
		
		
		d.GetAllShapeRecursively(_allShapes);		
		_hasShapeToDrawOnTexture = true;
		
	}	

	public virtual void AfterDraw (GameObject prefab)
	{
	}

}
