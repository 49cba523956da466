/*
 * Maps an integer code to an NV<string> built from a full Russian name, a short label and the code
 * itself, using one fixed switch and no other state. Codes outside the listed set fall to the
 * default, which gives two empty strings and 0 in place of the code.
 */
using LibrarySYRETIA.Classes.ExtensionClassis;

namespace libObjects
{
    public static class StaticConverter
    {
        /// <summary>
        /// The listed codes are not contiguous: 4 has an entry, but 5, 6 and 7 fall to the default.
        /// Each listed case passes its own code back as the third argument, so 20 gives ("«ДИП-220Р
        /// ВЕКТОР»", "ДИП220Р", 20).
        /// </summary>
        public static NV<string> GetDisplaySourceCode(int SourceCode)
        {
            switch (SourceCode)
            {
                case 4:
                    return new NV<string>("«ВС-СМК ВЕКТОР»", "СМК", 4);
                                    
                case 8:
                    return new NV<string>("«ВС-ПИ ВЕКТОР» (охранного типа)", "ПИ(о)", 8);

                case 12:
                    return new NV<string>("«ВС-ПИ ВЕКТОР» (пожарного типа)", "ПИ(п)", 12);

                case 16:
                    return new NV<string>("«ВС-ИК ВЕКТОР»", "ИК", 16);

                case 18:
                    return new NV<string>("Извещатель акустический", "ИА", 18);
                    
                case 20:
                    return new NV<string>("«ДИП-220Р ВЕКТОР»", "ДИП220Р", 20);

                case 21:
                    return new NV<string>("«ДИП-230Р ВЕКТОР»", "ДИП230Р", 21);

                case 22:
                    return new NV<string>("Извещатель пожарный тепловой", "ИПТ", 22);

                case 24:
                    return new NV<string>("«ВС-ИПР ВЕКТОР»", "ИПР", 24);

                case 26:
                    return new NV<string>("Пусковое устройство", "УП", 26);

                // Codes 28 to 34 pass a fourth argument of 1, which no other case does. Codes 29
                // and 31 give identical strings and differ only in the code, while 28 and 30 share
                // the short label "ОСТ" and 32 and 34 share "ОРЗ".
                case 28:
                    return new NV<string>("«ВОСХОД-Р», «ВОСХОД-РС»", "ОСТ", 28, 1);

                case 29:
                    return new NV<string>("«ВОСХОД-Р»", "ОС", 29, 1);

                case 30:
                    return new NV<string>("«ВОСХОД-12В», «ВОСХОД-РС 12В»", "ОСТ", 30, 1);

                case 31:
                    return new NV<string>("«ВОСХОД-Р»", "ОС", 31, 1);

                case 32:
                    return new NV<string>("«ТОН-Р»", "ОРЗ", 32, 1);

                case 34:
                    return new NV<string>("«ТОН-Р 12В»", "ОРЗ", 34, 1);

                case 36:
                    return new NV<string>("«Б-4 Р»", "брелок", 36);
                
                case 38:
                    return new NV<string>("«Портал-Р»", "УУ", 38);

                case 40:
                    return new NV<string>("«ВС-ТК ВЕКТОР»", "тр. кнопка", 40);

                case 41:
                    return new NV<string>("«ВС-ТК ВЕКТОР» (с функцией  ППИ)»", "«тр. кнопка»", 41);

                case 42:
                    return new NV<string>("«ВС-ТКС ВЕКТОР»", "«тр. кнопка»", 42);

                case 44:
                    return new NV<string>("«ВС-СК ВЕКТОР»", "сиг.кнопка", 44);

                case 45:
                    return new NV<string>("«ВС-СК ВЕКТОР» (с функцией  ППИ)", "сиг.кнопка", 45);

                case 46:
                    return new NV<string>("«ВС-СКС ВЕКТОР»", "сиг.кнопка", 46);

                // From 64 on, the short labels are whole words, and for 72, 76 and 78 the short
                // label equals the full name.
                case 64:
                    return new NV<string>("«ВС-ИУ-ДП»", "Датчик протечки", 64);

                case 68:
                    return new NV<string>("«ВС-ИУ-ТД»", "Термодатчик", 68);

                case 72:
                    return new NV<string>("Панель индикации и управления", "Панель индикации и управления", 72);

                case 76:
                    return new NV<string>("Розетка-Р", "Розетка-Р", 76);

                case 78:
                    return new NV<string>("Блок реле - Р", "Блок реле - Р", 78);

                // 252 and 253 lie outside the 4–78 range that the other cases use.
                case 252:
                    return new NV<string>("«Прибор»", "прибор", 252);

                case 253:
                    return new NV<string>("Ключ ТМ", "ключ", 253);

                // Any unlisted code, including a negative one, ends up here.
                default:
                    return new NV<string>("", "", 0);
            }        
        }
    }
}
