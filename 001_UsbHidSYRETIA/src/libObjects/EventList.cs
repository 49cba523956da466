namespace libObjects
{
    //Класс событий
    //-------------------------
    public class EventList
    {
        //-----------------------

        // События на появление окна ввода пин кода
        public delegate void DelegateShowInputKey();

        public event DelegateShowInputKey ShowInputKey;

        public void ShowInputKeyRise()
        {
            if (ShowInputKey != null)
                ShowInputKey();
        }


        // События на убирание окна ввода пин кода
        public delegate void DelegateHideInputKey();

        public event DelegateHideInputKey HideInputKey;

        public void HideInputKeyRise()
        {
            if (HideInputKey != null)
                HideInputKey();
        }

    }
}
