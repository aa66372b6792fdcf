/*
 * Base for device entries on the import side. It holds identity and descriptive data fixed at
 * creation, an observable name and error text, and a two-way link to a counterpart device.
 * SetCounterpart keeps that link symmetric.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Model.Controller;
using System.CodeDom.Compiler;

namespace ViewModels.Import
{
    public abstract partial class ImportDevice : ObservableObject
    {
        protected ImportDevice(ulong id)
        {
            Id = id;
        }

        ImportDevice? _counterpart;

        // General attributes
        [ObservableProperty] private string _name;

        // Identifiers
        public ulong Id { get; }
        public string Vendor { get; init; }
        public string Type { get; init; }

        // Other
        public bool? IsRedundant { get; init; }
        public MacAddress? MacAddress { get; init; }
        [ObservableProperty] private string _errorText;
        public ImportDevice? Counterpart
        {
            get => _counterpart;
        }

        protected virtual bool SetCounterpart(ImportDevice? counterpart)
        {
            if (_counterpart == counterpart)
            {
                return false;
            }

            _counterpart = counterpart;
            // The mutual call stops on its second hop. The partner sets its field back to this
            // device, and its call back here returns false at the equality check above.
            counterpart!.SetCounterpart(this);
            return true;
        }
    }
}
