/*
 * Acts as a UI drop target that recolours one material slot of the bus from a dragged Image's
 * colour. Hovering with an Image dragged saves the slot's colour, previews the new one and
 * highlights the container. Leaving restores both. A drop makes the colour stick and copies it to
 * receivingImage.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class bus_customs : MonoBehaviour, IEventSystemHandler, IDropHandler, IPointerEnterHandler, IPointerExitHandler
{
	public Image containerImage;
	public Image receivingImage;
	private Color normalColor;
	public Color highlightColor = Color.yellow;
	public GameObject bus;
	private Renderer rend;
	private Color busColor;
	public int varmaterial;
	void Start () {

		// The handlers below rely on the renderer cached here.
		rend = bus.GetComponent<Renderer>();
		
	}
    public void OnEnable()
    {
        // The colour at enable time is what OnDrop and OnPointerExit put back.
        if (containerImage != null)
            normalColor = containerImage.color;
        
    }
    
    public void OnDrop(PointerEventData data)
    {
        if (containerImage != null)
            containerImage.color = normalColor;
        if (receivingImage == null)
            return;

        Image dropImage = GetDropImage(data);
		if (dropImage!= null)
		{
			receivingImage.color = dropImage.color;
			// varmaterial must be a valid index into the renderer's material slots.
			rend.materials [varmaterial].color = dropImage.color;
		}
    }

    public void OnPointerEnter(PointerEventData data)
    {
        if (containerImage == null)
            return;

        Image dropImage = GetDropImage(data);
		if (dropImage != null)
        {
			containerImage.color = highlightColor;
			// Saved before previewing so OnPointerExit can restore it.
			busColor = rend.materials [varmaterial].color;
			rend.materials [varmaterial].color = dropImage.color;
		}
    }

    public void OnPointerExit(PointerEventData data)
    {
        if (containerImage == null)
            return;

        containerImage.color = normalColor;
        // Leaving while still dragging takes the preview off the bus; after a drop nothing is dragged.
        if (GetDropImage(data) != null)
            rend.materials [varmaterial].color = busColor;
    }

    private Image GetDropImage(PointerEventData data)
    {
        // pointerDrag is null when nothing is being dragged, so plain hovering changes nothing.
        var originalObj = data.pointerDrag;
        if (originalObj == null)
            return null;

        return originalObj.GetComponent<Image>();
    }
}
