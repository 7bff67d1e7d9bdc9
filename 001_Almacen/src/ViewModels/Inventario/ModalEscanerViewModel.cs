/*
 * Backs a scanner decision modal that receives a list of CustomParam as its navigation parameter
 * and passes the user's decision on through MessagingCenter. The chosen message depends on which
 * marker entry the input list holds. On the infrared path the decision is bundled with the barcode
 * from the same input list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Almacen.Helpers;
using Almacen.Models;
using Almacen.Models.Enumerados;
using Almacen.ViewModels.Base;
using Rendara.XamarinBehaviors;
using Rendara.XamarinEncrypting;
using Rendara.XamarinNavigationService;
using Rendara.XamarinNavigationServiceBase;
using Xamarin.CommunityToolkit.UI.Views.Options;
using Xamarin.Forms;

namespace Almacen.ViewModels.Inventario
{
    public class ModalEscanerViewModel : ViewModelWebServiceBase<InventarioSesion>
    {
        private List<CustomParam> _inputParamList;

        protected override string NombreDialogoPermisos => string.Empty;

        protected override int? IdGrupoPermisoNubbix => GlobalValues.IdGrupoPermisos;
        public List<CustomParam> InputParamList
        {
            get 
            { 
                return _inputParamList; 
            }
            set
            {
                _inputParamList = value;
                OnPropertyChanged("InputParamList");
            }
        }

        /// <summary>
        /// A parameter that is not a List&lt;CustomParam&gt; leaves InputParamList null, and
        /// NewArticulo expects it to be non-null.
        /// </summary>
        public override async Task LoadEntity(object parameter)
        {
            InputParamList = parameter as List<CustomParam>;
            await SetDefaultValues();
        }

        public void NewArticulo(ModalEscanerDecisionEnum response)
        {
            // The plain barcode marker is checked first and wins when both markers are present; if
            // neither is present, nothing is sent.
            if(InputParamList.FirstOrDefault(w => w.ParamName == "MODAL_ESCANER_NUEVO_CODIGO_BARRAS")?.Params != null)
            {
                MessagingCenter.Send(this, MessageNames.MODAL_ESCANER_NUEVO_CODIGO_BARRAS, response);
            }

            else if (InputParamList.FirstOrDefault(w => w.ParamName == "MODAL_ESCANER_NUEVO_CODIGO_BARRAS_INFRAROJOS")?.Params != null)
            {
                // The payload pairs the decision with the CODIGO_BARRAS entry's Params, which must
                // be present in the input list.
                var params1 = new List<CustomParam>()
                {
                    new CustomParam
                    {
                        ParamName = MessageNames.MODAL_ESCANER_NUEVO_CODIGO_BARRAS_INFRAROJOS,
                        Params = response,
                    },
                    new CustomParam
                    {
                        ParamName = MessageNames.CODIGO_BARRAS,
                        Params = InputParamList.FirstOrDefault(w => w.ParamName == MessageNames.CODIGO_BARRAS).Params
                    }
                };

                MessagingCenter.Send(this, MessageNames.MODAL_ESCANER_NUEVO_CODIGO_BARRAS_INFRAROJOS, params1);
            }
        }   
    }
}
