/*
 * Lists the mouse interaction modes; None is the default zero value.
 */
namespace ZoomPanCon
{
    public enum MouseHandlingMode { None, DraggingRectangles, Panning, Zooming, DragZooming }
}
