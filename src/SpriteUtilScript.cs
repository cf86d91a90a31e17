/*
 * Places a sprite object relative to the main camera's viewport, can rescale it for the screen's
 * aspect ratio, and animates it on and off screen. Awake caches the renderers and colliders of the
 * object and its children, scales it, measures its world size and computes the resting position
 * pos. Start then moves or shrinks it to the off-screen starting state for the chosen display
 * option and may call Display. Display and Hide set flags that Update advances each frame by
 * fading alpha, lerping position or lerping scale; when an animation ends, Update records whether
 * the object is shown and, if not, disables rendering and collision. GrabAttention runs a
 * coroutine that pulses the scale while the object is shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Expects a SpriteRenderer with a sprite on the same object and a camera tagged as main, because
/// Awake and Start use both without checks.
/// </summary>
public class SpriteUtilScript : MonoBehaviour {

	/// <summary>
	/// Each slide option names the direction the object enters in, and Hide sends it back out in
	/// the opposite direction, to the side it came from.
	/// </summary>
	public enum DisplayOptions
	{
		NONE,
		FADE,
		SLIDE_UP,
		SLIDE_DOWN,
		SLIDE_RIGHT,
		SLIDE_LEFT,
		ZOOM,

	}

	/// <summary>
	/// Edge options shift the object by half its size so its edge, not its centre, meets the
	/// viewport edge; FREE_FORM uses posXPercent and posYPercent instead.
	/// </summary>
	public enum PositioningOptions
	{
		NONE,
		FREE_FORM,
		LEFT,
		CENTER,
		RIGHT,
		TOP_LEFT,
		TOP_CENTER,
		TOP_RIGHT,
		BOTTOM_LEFT,
		BOTTOM_CENTER,
		BOTTOM_RIGHT,
		
	}

	private enum SlideDirection
	{
		UP,
		DOWN,
		LEFT,
		RIGHT
	}

	private enum ZoomOption
	{
		IN,
		OUT
	}

	/// <summary>
	/// Viewport fractions from 0 to 1, read by FREE_FORM placement and on every frame while
	/// playModeTesting is set.
	/// </summary>
	public float posXPercent;
	public float posYPercent;
	public PositioningOptions posOption;
	public bool playModeTesting;
	public bool disableScaling;
	public DisplayOptions displayOption;
	public bool autoDisplay;

	private SpriteRenderer mSpriteRenderer = null;
	private SpriteRenderer[] mChildrenSpriteRenderer = null;
	private MeshRenderer mMeshRenderer = null;
	private MeshRenderer[] mChildrenMeshRenderer = null;
	private Collider2D mCollider = null;
	private Collider2D[] mChildrenColliders = null;

	/// <summary>
	/// Awake reads exactly the first five entries and adds each one as a dictionary key, so fewer
	/// than five entries or any duplicate value makes Awake throw.
	/// </summary>
	public float[] resolutions = new float[]{ 0.66f, 0.6f, 0.562f, 0.5859f, 0.625f}; //Aspect ratios
	
	/// <summary>
	/// World z captured in Awake; SetPosition restores it after placing the object.
	/// </summary>
	private float originalZ;
	/// <summary>
	/// World size of the sprite after scaling, used by SetPosition to inset edge anchors.
	/// </summary>
	private float width;
	private float height;
	/// <summary>
	/// Resting position the object is shown at; entry slides end here, and Start and Slide derive
	/// off-screen points from its viewport coordinates.
	/// </summary>
	private Vector3 pos;

	/// <summary>
	/// Scale factors applied only to objects tagged Background, looked up by the nearest aspect
	/// ratio.
	/// </summary>
	private Dictionary<float, Vector3> resoToScaleDict;

	/// <summary>
	/// Gate for Update's animation branch; Display and Hide set it and Update clears it when the
	/// animation completes.
	/// </summary>
	private bool shouldAnim;
	/// <summary>
	/// Set only by FadeIn and FadeOut, so it blocks a second fade, while a new Slide or Zoom call
	/// restarts from the current state.
	/// </summary>
	private bool animInProgress;
	/// <summary>
	/// Set at once by Display and Hide, then set again by Update when the animation finishes.
	/// </summary>
	private bool isDisplaying;
	/// <summary>
	/// Reference resolution; its ratio 320/480 ≈ 0.667 is what SetScale compares the camera aspect
	/// against for non-background objects.
	/// </summary>
	public static float DEFAULT_RES_WIDTH = 320f;
	public static float DEFAULT_RES_HEIGHT = 480f;
	
	//Fading stuffs
	private bool shouldFade;
	private bool fadeInProgress;
	/// <summary>
	/// +1 while fading in, -1 while fading out.
	/// </summary>
	private int fadeDir = 1;
	/// <summary>
	/// Alpha change per second; at 2.0 a full fade takes 0.5 s.
	/// </summary>
	public float fadeSpeed = 2.0f;
	private float alpha;

	//Sliding stuffs
	private float startTime;
	/// <summary>
	/// World units per second; a 4-unit slide at 1.0 takes 4 s.
	/// </summary>
	public float slideSpeed = 1.0f;
	private bool shouldSlide;
	/// <summary>
	/// Shared by slide and zoom: a distance between positions or between scale vectors.
	/// </summary>
	private float mJourneyLength;
	private Vector3 mStartPos;
	private Vector3 mTargetPos;
	private Vector3 originalScale;

	//Zooming stuffs
	public float zoomSpeed = 1.0f;
	private bool shouldZoom;
	private Vector3 mTargetScale;
	private Vector3 mStartScale;

	//GetAttention
	private bool grabAttention;

	void Awake()
	{
		resoToScaleDict = new Dictionary<float, Vector3>();
		resoToScaleDict.Add(resolutions[0], new Vector3(1, 1, 1));
		resoToScaleDict.Add(resolutions[1], new Vector3(0.9777778f, 0.9777778f, 0.9777778f));
		resoToScaleDict.Add(resolutions[2], new Vector3(0.9711111f, 0.9711111f, 0.9711111f));
		resoToScaleDict.Add(resolutions[3], new Vector3(0.9711111f, 0.9711111f, 0.9711111f));
		resoToScaleDict.Add(resolutions[4], new Vector3(0.9711111f, 0.9711111f, 0.9711111f));

		// Components are cached once; GetComponentsInChildren also returns this object's own
		// components, so the child arrays include the root.
		if(gameObject.GetComponent<SpriteRenderer>() != null)
		{
			mSpriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		}	
		if(gameObject.GetComponentsInChildren<SpriteRenderer>() != null)
		{
			mChildrenSpriteRenderer = gameObject.GetComponentsInChildren<SpriteRenderer>();
		}
		if(gameObject.GetComponent<MeshRenderer>() != null)
		{
			mMeshRenderer = gameObject.GetComponent<MeshRenderer>();
		}
		if(gameObject.GetComponentsInChildren<MeshRenderer>() != null)
		{
			mChildrenMeshRenderer = gameObject.GetComponentsInChildren<MeshRenderer>();  	
		}	
		if(gameObject.GetComponent<Collider2D>() != null)
		{
			mCollider = gameObject.GetComponent<Collider2D>();	
		}	
		if(gameObject.GetComponentsInChildren<Collider2D>() != null)
		{
			mChildrenColliders = gameObject.GetComponentsInChildren<Collider2D>();	
		}

		//Used to extract the original 'Z' position of the game object - used for all other calculations
		if(this.enabled && mSpriteRenderer.sprite != null )
		{
			originalZ = this.transform.position.z;
			// Only a starting value; SetPosition overwrites pos with the resting position.
			pos = new Vector3(0, 0, 0);

			if(!disableScaling)
			{
				SetScale();
			}			

			// Captured after SetScale, so zoom-in and the display check in Update return to the
			// adjusted scale, not the authored one.
			originalScale = transform.localScale;
			
			// Measured after scaling, so edge anchoring uses the size actually on screen.
			width = mSpriteRenderer.sprite.bounds.size.x * transform.localScale.x;
			height = mSpriteRenderer.sprite.bounds.size.y * transform.localScale.y;
			
			SetPosition();
			
		}
	}

	// Use this for initialization
	void Start () {

		// The off-screen start keeps one viewport axis of the resting position and puts the other
		// at 1.5 or -0.5, half a viewport past the edge, so a sprite up to a full viewport in size
		// starts unseen.
		Vector3 currScreenPos = Camera.main.WorldToViewportPoint(pos);

		//Set the initial position depending on the animation
		if(displayOption == DisplayOptions.SLIDE_DOWN)
		{
			transform.position = Camera.main.ViewportToWorldPoint(new Vector3(currScreenPos.x, 1.5f, currScreenPos.z));
		}
		else if(displayOption == DisplayOptions.SLIDE_UP)
		{
			transform.position = Camera.main.ViewportToWorldPoint(new Vector3(currScreenPos.x, -0.5f, currScreenPos.z));
		}
		else if(displayOption == DisplayOptions.SLIDE_RIGHT)
		{
			transform.position = Camera.main.ViewportToWorldPoint(new Vector3(-0.5f, currScreenPos.y, currScreenPos.z));		
		}
		else if(displayOption == DisplayOptions.SLIDE_LEFT)
		{
			transform.position = Camera.main.ViewportToWorldPoint(new Vector3(1.5f, currScreenPos.y, currScreenPos.z));
		}
		else if(displayOption == DisplayOptions.ZOOM)
		{
			// Zero scale is the starting state for zoom; Zoom(IN) then grows the object to
			// originalScale.
			transform.localScale = new Vector3(0, 0, 0);
		}

		if(autoDisplay)
		{
			Display();
		}

	}

	// Update is called once per frame
	void Update () {

		// Re-applies the viewport fields every frame so they can be tuned live; this also
		// overrides any slide in progress.
		if(playModeTesting)
		{
			transform.position = Camera.main.ViewportToWorldPoint(new Vector3(posXPercent, posYPercent, originalZ));
		}

		if(shouldAnim)
		{
			if(shouldFade)
			{
				// Example: fadeSpeed 2 at 60 fps moves alpha by about 0.033 per frame; the clamp
				// makes it land exactly on 0 or 1 so the equality test below can end the fade.
				alpha += ((fadeDir) * fadeSpeed * Time.deltaTime);
				alpha = Mathf.Clamp01(alpha);

				Color newA = mSpriteRenderer.color;
				newA.a = alpha;
				mSpriteRenderer.color = newA;

				if(alpha == 0.0f || alpha == 1.0f)
				{
					shouldFade = false;
					animInProgress = false;
					shouldAnim = false;

					if(alpha == 1.0f)
					{
						isDisplaying = true;
					}
					else
					{
						isDisplaying = false;
						//make everyone unresponsive, along with the renderer
						SetSpriteRenderer(false);
						SetMeshRenderer(false);
						SetCollider(false);
					}

				}
			}
			else if(shouldSlide)
			{
				// The step is based on time: the fraction is the distance that should be covered
				// since startTime. Lerp clamps it to 1, so the position reaches mTargetPos exactly
				// and the comparison below ends the slide.
				float distCovered = (Time.time - startTime) * slideSpeed;
				float fracJourney = distCovered / mJourneyLength;
				this.transform.position = Vector3.Lerp(mStartPos, mTargetPos, fracJourney);

				if(this.transform.position == mTargetPos)
				{
					shouldSlide = false;
					animInProgress = false;
					shouldAnim = false;

					// Arriving at pos means an entry slide; any other target is an off-screen
					// exit, so rendering and collision are turned off.
					if(this.transform.position == pos)
					{
						isDisplaying = true;
					}
					else
					{
						isDisplaying = false;
						//make everyone unresponsive, along with other things
						SetSpriteRenderer(false);
						SetMeshRenderer(false);
						SetCollider(false);
					}
				}
			}
			else if(shouldZoom)
			{
				// Same timing scheme as the slide, measured as a distance between scale vectors.
				float distCovered = (Time.time - startTime) * zoomSpeed;
				float fracJourney = distCovered/mJourneyLength;
				this.transform.localScale = Vector3.Lerp(mStartScale, mTargetScale, fracJourney);

				if(this.transform.localScale == mTargetScale)
				{
					shouldZoom = false;
					animInProgress = false;
					shouldAnim = false;

					// Reaching originalScale means zoom-in finished; any other target is the zero
					// scale of zoom-out.
					if(this.transform.localScale == originalScale)
					{
						isDisplaying = true;
					}
					else
					{
						isDisplaying = false;
						SetSpriteRenderer(false);
						SetMeshRenderer(false);
						SetCollider(false);
					}
				}
			}
		}
	}

	//Called from other scripts to display the sprite
	public void Display()
	{
		// Ignored while the object is already shown. isDisplaying turns true before the animation
		// ends, so a second Display call during the entry does nothing.
		if(!isDisplaying)
		{
			shouldAnim = true;
			switch(displayOption)
			{
				case DisplayOptions.FADE:
				FadeIn();
				break;
				
				case DisplayOptions.SLIDE_UP:
				Slide(SlideDirection.UP);
				break;
				
				case DisplayOptions.SLIDE_DOWN:
				Slide(SlideDirection.DOWN);
				break;
				
				case DisplayOptions.SLIDE_RIGHT:
				Slide(SlideDirection.RIGHT);
				break;
				
				case DisplayOptions.SLIDE_LEFT:
				Slide(SlideDirection.LEFT);
				break;

				case DisplayOptions.ZOOM:
				Zoom(ZoomOption.IN); 
				break;

				default:
				break;
			}
			// Colliders and renderers are switched on for every option, so the object is
			// interactive while it enters; with NONE it simply appears.
			SetSpriteRenderer(true);
			SetMeshRenderer(true);
			SetCollider(true);
			isDisplaying = true;
		}
	}

	//Called from other scripts to hide the sprite
	public void Hide()
	{	
		// Only acts while the object is shown; it leaves the renderers on, and Update switches
		// them off once the exit animation ends.
		if(isDisplaying)
		{
			shouldAnim = true;
			switch(displayOption)
			{
				case DisplayOptions.FADE:
					FadeOut();
					break;

				case DisplayOptions.SLIDE_UP:
					// The exit runs opposite to the entry, returning the object to the side it
					// came from.
					Slide(SlideDirection.DOWN);
					break;

				case DisplayOptions.SLIDE_DOWN:
					Slide(SlideDirection.UP);
					break;

				case DisplayOptions.SLIDE_RIGHT:
					Slide(SlideDirection.LEFT);
					break;

				case DisplayOptions.SLIDE_LEFT:
					Slide(SlideDirection.RIGHT);
					break;

				case DisplayOptions.ZOOM:
					Zoom(ZoomOption.OUT);
					break;

				default:
				break;
			}

			isDisplaying = false;
			
		}
	}

	public void GrabAttention()
	{
		// Ignored while the object is hidden or a pulse is already running; the coroutine is
		// started by its name.
		if(isDisplaying && !grabAttention)
		{
			grabAttention = true;
			StartCoroutine("GetAttentionCoroutine");
		}
	}

	void FadeIn()
	{
		if(!animInProgress)
		{
			// Skips when the sprite is already opaque; otherwise it restarts from fully
			// transparent and turns the sprite on first, so it is drawn from the first frame of
			// the fade.
			if(alpha != 1)
			{
				alpha = 0;
				fadeDir = 1;
				Color col = mSpriteRenderer.color;
				col.a = alpha;
				mSpriteRenderer.color = col;
				
				mSpriteRenderer.enabled = true;
				SetMeshRenderer(true);
				SetCollider(true);
				
				animInProgress = true;
				shouldFade = true;
			}
		}
	}

	void FadeOut()
	{
		if(!animInProgress)
		{
			// Mesh renderers and colliders go off at the start of a fade-out, so the object stops
			// responding while it is still fading; Update turns the sprite off at the end.
			if(alpha != 0)
			{
				alpha = 1;
				fadeDir = -1;
				Color col = mSpriteRenderer.color;
				col.a = alpha;				
				mSpriteRenderer.color = col;

				SetMeshRenderer(false);
				SetCollider(false);

				animInProgress = true;
				shouldFade = true;
			}
		}
	}

	void Slide(SlideDirection dir)
	{
		if(!animInProgress)
		{
			// The start time and start position drive the lerp in Update; calling again restarts
			// from wherever the object is now.
			startTime = Time.time;
			mStartPos = this.transform.position;

			Vector3 currScreenPos = Camera.main.WorldToViewportPoint(pos);

			switch(dir)
			{
				case SlideDirection.UP:
				{
					// A direction that matches the display option is the entry and ends at pos;
					// any other direction is an exit to half a viewport beyond the far edge.
					if(displayOption == DisplayOptions.SLIDE_UP)
					{
						mTargetPos = pos;
					}
					else
					{
						mTargetPos = Camera.main.ViewportToWorldPoint(new Vector3(currScreenPos.x, 1.5f, currScreenPos.z));				
					}				
				}
				break;
				
				case SlideDirection.DOWN:
				{
					if(displayOption == DisplayOptions.SLIDE_DOWN)
					{
						mTargetPos = pos;
					}
					else
					{
						mTargetPos = Camera.main.ViewportToWorldPoint(new Vector3(currScreenPos.x, -0.5f, currScreenPos.z));
					}
				}
				break;
				
				case SlideDirection.RIGHT:
				{
					if(displayOption == DisplayOptions.SLIDE_RIGHT)
					{
						mTargetPos = pos;
					}
					else
					{
						mTargetPos = Camera.main.ViewportToWorldPoint(new Vector3(1.5f, currScreenPos.y, currScreenPos.z));
					}
				}
				break;
				
				case SlideDirection.LEFT:
				{
					if(displayOption == DisplayOptions.SLIDE_LEFT)
					{
						mTargetPos = pos;
					}
					else
					{
						mTargetPos = Camera.main.ViewportToWorldPoint(new Vector3(-0.5f, currScreenPos.y, currScreenPos.z));
					}
				}
				break;

				default:
				break;
			}

			// Update divides the elapsed time, scaled by slideSpeed, by this distance to get the
			// lerp fraction.
			mJourneyLength = Vector3.Distance(mStartPos, mTargetPos);
			shouldSlide = true;
		}
	}

	void Zoom(ZoomOption opt)
	{
		if(!animInProgress)
		{
			startTime = Time.time;
			// Starts from the current scale, so an interrupted zoom continues from where it
			// stopped; zoom-in targets originalScale and zoom-out targets zero.
			mStartScale = this.transform.localScale;

			switch(opt)
			{
				case ZoomOption.IN:
				{
						mTargetScale = originalScale;
				}
				break;

				case ZoomOption.OUT:
				{
						mTargetScale = new Vector3(0, 0, 0);
				}
				break;

				default:
				break;
			}

			mJourneyLength = Vector3.Distance(mStartScale, mTargetScale);
			shouldZoom = true;
		}
	}
	
	void SetScale()
	{
		// Finds the listed aspect ratio nearest the camera's, and because of <= a tie goes to the
		// later entry. Example: aspect 0.5625 is closest to 0.562, a difference of 0.0005. Objects
		// not tagged Background scale x and y by aspect/reference, 0.5625/0.6667 = 0.84375;
		// Background objects instead take the table factor for 0.562, 0.9711111, on all three
		// axes.
		float ratio = DEFAULT_RES_WIDTH/DEFAULT_RES_HEIGHT;
		
		float currAspectRatio = Camera.main.aspect;
		
		float height = Camera.main.pixelHeight;
		float width = Camera.main.pixelWidth;
		
		float closestAspRatio = ratio;
		// A starting value far above any real difference, so the first entry is always taken.
		float minDiff = 100.0f;
		for(int i = 0; i < resolutions.Length; i++)
		{
			if(Mathf.Abs(resolutions[i] - currAspectRatio) <= minDiff)
			{
				minDiff = Mathf.Abs(resolutions[i] - currAspectRatio);
				closestAspRatio = resolutions[i];
			}
		}
		
		Vector3 scalingFactor = resoToScaleDict[closestAspRatio];
		
		
		Vector3 currScale = transform.localScale;
		
		if(!this.gameObject.tag.Equals("Background"))
		{
			currScale.x = currScale.x * (currAspectRatio/ratio);
			currScale.y = currScale.y * (currAspectRatio/ratio);
		}
		else	
		{
			currScale.x = currScale.x * scalingFactor.x;
			currScale.y = currScale.y * scalingFactor.y;
			currScale.z = currScale.z * scalingFactor.z;
		}

		transform.localScale = currScale;
	}
	
	/// <summary>
	/// Moves the centre to a viewport anchor, then shifts it by half of width and height so the
	/// sprite's edge sits on the screen edge. Example: TOP_LEFT with width 2 and height 1 puts the
	/// centre 1 unit right of and 0.5 below the top-left corner. NONE keeps the current position.
	/// </summary>
	void SetPosition()
	{
		switch(posOption)
		{
		case PositioningOptions.FREE_FORM:
		transform.position = Camera.main.ViewportToWorldPoint(new Vector3(posXPercent, posYPercent, originalZ));			
		break;
		
		case PositioningOptions.TOP_LEFT:
		transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.0f, 1.0f, originalZ));
		pos = this.transform.position;
		pos.x += width/2.0f;
		pos.y -= height/2.0f;
		transform.position = pos;
		break;
		
		case PositioningOptions.TOP_CENTER:
		transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 1.0f, originalZ));
		pos = this.transform.position;
		pos.y -= height/2.0f;
		transform.position = pos;
		break;
		
		case PositioningOptions.TOP_RIGHT:
		transform.position = Camera.main.ViewportToWorldPoint(new Vector3(1.0f, 1.0f, originalZ));
		pos = this.transform.position;
		pos.x -= width/2.0f;
		pos.y -= height/2.0f;
		transform.position = pos;
		break;
		
		case PositioningOptions.BOTTOM_LEFT:
		transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.0f, 0.0f, originalZ));
		pos = this.transform.position;
		pos.x += width/2.0f;
		pos.y += height/2.0f;
		transform.position = pos;			
		break;
		
		case PositioningOptions.BOTTOM_CENTER:
		transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.0f, originalZ));
		pos = this.transform.position;
		pos.y += height/2.0f;
		transform.position = pos;			
		break;
		
		case PositioningOptions.BOTTOM_RIGHT:
		transform.position = Camera.main.ViewportToWorldPoint(new Vector3(1.0f, 0.0f, originalZ));
		pos = this.transform.position;
		pos.x -= width/2.0f;
		pos.y += height/2.0f;
		transform.position = pos;
		break;
		
		case PositioningOptions.LEFT:		
		transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.0f, 0.5f, originalZ));
		pos = this.transform.position;
		pos.x += width/2.0f;
		transform.position = pos;			
		break;
		
		case PositioningOptions.CENTER:
		transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, originalZ));
		break;
		
		case PositioningOptions.RIGHT:
		transform.position = Camera.main.ViewportToWorldPoint(new Vector3(1.0f, 0.5f, originalZ));
		pos = this.transform.position;
		pos.x -= width/2.0f;				
		transform.position = pos;
		break;
		
		case PositioningOptions.NONE:
		break;
		
		default:
		transform.position = Camera.main.ViewportToWorldPoint(new Vector3(posXPercent, posYPercent, originalZ));
		break;
		}
		
		// Every option ends here, recording the resting position and restoring the original depth.
		pos = this.transform.position;
		pos.z = originalZ;
		
		transform.position = pos;
	}

	/// <summary>
	/// Applies b to every SpriteRenderer in the cached child array, which includes this object's
	/// own.
	/// </summary>
	void SetSpriteRenderer(bool b)
	{
		mSpriteRenderer.enabled = false;

		if(mChildrenSpriteRenderer != null)
		{
			foreach(SpriteRenderer sprite in mChildrenSpriteRenderer)
			{
				sprite.enabled = b;
			}
		}
	}

	/// <summary>
	/// The null checks let objects without meshes pass through; the child array includes the root's
	/// own MeshRenderer.
	/// </summary>
	void SetMeshRenderer(bool b)
	{
		if(mMeshRenderer != null)
		{
			mMeshRenderer.enabled = b;
		}
		
		if(mChildrenMeshRenderer != null)
		{
			foreach(MeshRenderer mesh in mChildrenMeshRenderer)
			{
				mesh.enabled = b;
			}
		}
	}

	void SetCollider(bool b)
	{
		if(mCollider != null)
		{
			mCollider.enabled = b;
		}
		
		if(mChildrenColliders != null)
		{
			foreach(Collider2D collider in mChildrenColliders)
			{
				collider.enabled = b;
			}
		}
	}

	public bool IsDisplaying()
	{
		return isDisplaying;
	}


	/// <summary>
	/// Pulses three times, growing to 1.08 times the scale it had when started and shrinking back,
	/// each half at 0.8 scale units per second. From (1,1,1) one half spans about 0.139 units and
	/// takes about 0.17 s. Each do-while yields one frame at a time until Lerp clamps onto the
	/// target.
	/// </summary>
	IEnumerator GetAttentionCoroutine()
	{
		Vector3 normal = this.transform.localScale;
		Vector3 large = new Vector3(normal.x * 1.08f, normal.y * 1.08f, normal.z * 1.08f);

		Vector3 start = normal;
		Vector3 target = large;

		float startT = Time.time;
		float speed = 0.8f;
		float journey = Vector3.Distance(start, target);

		for(int reps = 0; reps < 3; reps++)
		{	
			startT = Time.time;
			start = normal;
			target = large;
			journey = Vector3.Distance(start, target);
			
			do
			{
				float distCovered = (Time.time - startT) * speed;
				float fracJourney = distCovered / journey;
				this.transform.localScale = Vector3.Lerp(start, target, fracJourney);
				
				yield return null;
				
			}while(this.transform.localScale != target);

			startT = Time.time;
			start = large;
			target = normal;
			journey = Vector3.Distance(start, target);

			do	
			{	
				float distCovered = (Time.time - startT) * speed;
				float fracJourney = distCovered / journey;
				this.transform.localScale = Vector3.Lerp(start, target, fracJourney);

				yield return null;

			}while(this.transform.localScale != target);

		}

		// Cleared only after all three pulses, so GrabAttention can start another.
		grabAttention = false;
	}
}
