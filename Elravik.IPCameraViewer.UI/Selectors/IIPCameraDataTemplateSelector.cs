/*
 * Picks a list item template by the camera's concrete type, so ONVIF cameras and plain stream
 * cameras are shown with different templates.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Elravik.IPCameraViewer.UI.Selectors
{
    public class IIPCameraDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate IPCamera { get; set; }
        public DataTemplate OnvifCamera { get; set; }

        protected override DataTemplate SelectTemplateCore(object item)
        {
            // OnvifCamera is tested before IPCamera, and an item of neither type gets no template.
            return item is Models.OnvifCamera ? OnvifCamera
                : item is Models.IPCamera ? IPCamera
                    : null;
        }
    }
}
