using System;
using System.Runtime.InteropServices;
using Singletons;

namespace DebenuPDFLibraryDLL1011
{
    public partial class PDFLibrary
    {
        /// <summary>
        ///  Устанавливает значение прозрачности для заливки и штриховки.
        /// </summary>
        /// <param name="Transparency"> Уровень прозрачности </param>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int SetTransparency(int Transparency)
        {
            // Every wrapper first checks nativeDocument; when it is null, no native call is made
            // and the return value comes from ResourceReader at a per-method offset instead, so a
            // missing native document never throws a NullReferenceException here.
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3208); }
            // sessionId is passed on every native call; all calls in this class use the same
            // session, so settings made through one wrapper apply to later calls on that session.
            return nativeDocument.setTransparency(sessionId, Transparency);
        }

        /// <summary>
        ///  Устанавливает настройки отображения документа при открытии
        /// </summary>
        /// <param name="Option"> Параметр для изменения </param>
        /// <param name="NewValue"> Новое значение параметра</param>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int SetViewerPreferences(int Option, int NewValue)
        {
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3212); }
            return nativeDocument.setViewerPreferences(sessionId, Option, NewValue);
        }

        /// <summary>
        /// Устанавливает возможность редактировать пользователем значения полей формы
        /// </summary>
        /// <param name="XFAFieldName"> Имя поля </param>
        /// <param name="NewAccess"> Новое разрешение доступа для этого поля</param>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int SetXFAFormFieldAccess(string XFAFieldName, int NewAccess)
        {
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3216); }
            return nativeDocument.setXFAFormFieldAccess(sessionId, XFAFieldName, NewAccess);
        }

        /// <summary>
        ///  Устанавливает цвет границы поля формы
        /// </summary>
        /// <param name="XFAFieldName"> Имя поля </param>
        /// <param name="Red"> Цвет границы (красный) </param>
        /// <param name="Green"> Цвет границы (зеленый) </param>
        /// <param name="Blue"> Цвет границы (синий) </param>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int SetXFAFormFieldBorderColor(string XFAFieldName, double Red, double Green, double Blue)
        {
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3220); }
            return nativeDocument.setXFAFormFieldBorderColor(sessionId, XFAFieldName, Red, Green, Blue);
        }

        /// <summary>
        /// Устанавливает тип границы поля формы
        /// </summary>
        /// <param name="XFAFieldName"> Имя поля </param>
        /// <param name="NewPresence"> Тип границы </param>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int SetXFAFormFieldBorderPresence(string XFAFieldName, int NewPresence)
        {
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3224); }
            return nativeDocument.setXFAFormFieldBorderPresence(sessionId, XFAFieldName, NewPresence);
        }

        /// <summary>
        /// Устанавливает толщину границы поля формы
        /// </summary>
        /// <param name="XFAFieldName"> Имя поля </param>
        /// <param name="BorderWidth"> Новая ширина границы</param>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int SetXFAFormFieldBorderWidth(string XFAFieldName, double BorderWidth)
        {
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3228); }
            return nativeDocument.setXFAFormFieldBorderWidth(sessionId, XFAFieldName, BorderWidth);
        }

        /// <summary>
        /// Устанавливает значение поля формы
        /// </summary>
        /// <param name="XFAFieldName"> Имя поля</param>
        /// <param name="NewValue"> Новое значение </param>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int SetXFAFormFieldValue(string XFAFieldName, string NewValue)
        {
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3232); }
            return nativeDocument.setXFAFormFieldValue(sessionId, XFAFieldName, NewValue);
        }

        /// <summary>
        /// Устанавливает XFA-код формы из данных
        /// </summary>
        /// <param name="Source"> Данные XFA</param>
        /// <param name="Options"> Параметр </param>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int SetXFAFromString(byte[] Source, int Options)
        {
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3236); }
            // The array is pinned so its address stays fixed while writeMemory copies from it; a
            // null Source makes Source.Length throw before any native memory is allocated.
            var pinnedSource = GCHandle.Alloc(Source, GCHandleType.Pinned);
            // The native side gets its own buffer of exactly Source.Length bytes, so an empty
            // array leads to a zero-length allocation.
            IntPtr iSource = nativeDocument.allocateMemory(sessionId, Source.Length);
            nativeDocument.writeMemory(sessionId, iSource, pinnedSource.AddrOfPinnedObject(), Source.Length);
            // The native call reads from the copied native buffer, not the managed array, so the
            // buffer must be written before this call and stay valid until it returns.
            int result = nativeDocument.setXFAFromString(sessionId, iSource, Options);
            // Native memory is freed before the pin is released; neither step runs if
            // setXFAFromString throws, because there is no try/finally.
            nativeDocument.freeMemory(sessionId, iSource);
            pinnedSource.Free();
            return result;
        }

        /// <summary>
        ///  Конфигурация печати 
        /// </summary>
        /// <param name="CustomPrinterName"> Имя печатающего устройства</param>
        /// <param name="Setting"> Настройка для изменения </param>
        /// <param name="NewValue"> Новое значение </param>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int SetupCustomPrinter(string CustomPrinterName, int Setting, int NewValue)
        {
            // The printer name is passed straight through, so any check of it happens on the
            // native side.
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3244); }
            return nativeDocument.setupCustomPrinter(sessionId, CustomPrinterName, Setting, NewValue);
        }

        /// <summary>
        /// Подписывает PDF-файл, используя цифровую подпись с предоставленным PFX-файлом. 
        /// </summary>
        /// <param name="InputFileName"> Имя исходного PDF-файла </param>
        /// <param name="OpenPassword"> Пароль для открытия документа (если надо) </param>
        /// <param name="SignatureFieldName"> Подпись </param>
        /// <param name="OutputFileName"> Имя выходного подписанного файла </param>
        /// <param name="PFXFileName"> Имя PFX-файла</param>
        /// <param name="PFXPassword"> Пароль для PFX-файла </param>
        /// <param name="Reason"> Причина действия </param>
        /// <param name="Location"> Место подписи </param>
        /// <param name="ContactInfo"> Контактная информация </param>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int SignFile(string InputFileName, string OpenPassword, string SignatureFieldName, string OutputFileName, string PFXFileName, string PFXPassword, string Reason, string Location, string ContactInfo)
        {
            // Both passwords travel as plain strings to the native call and are not cleared
            // afterwards.
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3248); }
            return nativeDocument.signFile(sessionId, InputFileName, OpenPassword, SignatureFieldName, OutputFileName, PFXFileName, PFXPassword, Reason, Location, ContactInfo);
        }

        /// <summary>
        /// Разделение вывода текста.
        /// </summary>
        /// <param name="Options"> Параметр </param>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int SplitPageText(int Options)
        {
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3252); }
            return nativeDocument.splitPageText(sessionId, Options);
        }

        /// <summary>
        ///  Начать новый путь
        /// </summary>
        /// <param name="StartX"> Точка старта X </param>
        /// <param name="StartY"> Точка старта Y </param>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int StartPath(double StartX, double StartY)
        {
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3256); }
            return nativeDocument.startPath(sessionId, StartX, StartY);
        }

        /// <summary>
        /// Сохранить пользовательские данные из файла
        /// </summary>
        /// <param name="Key"> Ключ </param>
        /// <param name="FileName"> Имя файла </param>
        /// <param name="Location">  Место </param>
        /// <param name="Options"> Параметр </param>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int StoreCustomDataFromFile(string Key, string FileName, int Location, int Options)
        {
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3260); }
            return nativeDocument.storeCustomDataFromFile(sessionId, Key, FileName, Location, Options);
        }

        /// <summary>
        ///  Сохранить пользовательские данные из строки
        /// </summary>
        /// <param name="Key"> Ключ </param>
        /// <param name="NewValue"> Новое значение </param>
        /// <param name="Location"> Место </param>
        /// <param name="Options"> Параметр </param>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int StoreCustomDataFromString(string Key, byte[] NewValue, int Location, int Options)
        {
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3264); }
            // This follows the same pin, copy, call, free order as SetXFAFromString; NewValue must
            // be non-null because its Length is read.
            var pinnedNewValue = GCHandle.Alloc(NewValue, GCHandleType.Pinned);
            IntPtr iNewValue = nativeDocument.allocateMemory(sessionId, NewValue.Length);
            nativeDocument.writeMemory(sessionId, iNewValue, pinnedNewValue.AddrOfPinnedObject(), NewValue.Length);
            // The native call receives a pointer to the copied bytes, so binary data containing
            // zero bytes is passed whole instead of being cut short as a string would be.
            int result = nativeDocument.storeCustomDataFromString(sessionId, Key, iNewValue, Location, Options);
            // If storeCustomDataFromString throws, the buffer is not freed and the array stays
            // pinned.
            nativeDocument.freeMemory(sessionId, iNewValue);
            pinnedNewValue.Free();
            return result;
        }

        /// <summary>
        /// Вызывается после использования функций, вывода данных в строку.
        /// </summary>
        /// <returns> Длина строки результата </returns>
        public int StringResultLength()
        {
            // This returns the length of the last string result held by the session, so it is only
            // meaningful right after a call that produced string output.
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3272); }
            return nativeDocument.stringResultLength(sessionId);
        }

        /// <summary>
        /// Тестирует временный путь, который используется функциями интерфейса
        /// </summary>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int TestTempPath()
        {
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3276); }
            return nativeDocument.testTempPath(sessionId);
        }

        /// <summary>
        /// Преобразует PDF-файл
        /// </summary>
        /// <param name="InputFileName"> Имя исходного PDF-файла </param>
        /// <param name="Password"> Пароль для открытия документа (если надо) </param>
        /// <param name="OutputFileName"> Имя выходного PDF-файла </param>
        /// <param name="TransformType"> Тип преобразования</param>
        /// <param name="Options"> Параметр функции</param>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int TransformFile(string InputFileName, string Password, string OutputFileName, int TransformType, int Options)
        {
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3280); }
            return nativeDocument.transformFile(sessionId, InputFileName, Password, OutputFileName, TransformType, Options);
        }

        /// <summary>
        /// Открытие лицензионного ключа 
        /// </summary>
        /// <param name="LicenseKey"> Ключ </param>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int UnlockKey(string LicenseKey)
        {
            // The key is sent as given; success or failure is reported only through the returned
            // int, which Unlocked can confirm later.
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3284); }
            return nativeDocument.unlockKey(sessionId, LicenseKey);
        }

        /// <summary>
        /// Проверяет, разблокирована ли библиотека (т.е. установлен действительный лицензионный ключ).
        /// </summary>
        /// <returns>0 если false, и любое не-нулевое значение если true</returns>
        public int Unlocked()
        {
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3288); }
            return nativeDocument.unlocked(sessionId);
        }

        /// <summary>
        /// Обновляет и привязывает поле формы. 
        /// </summary>
        /// <param name="Index"> Индекс поля формы </param>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int UpdateAndFlattenFormField(int Index)
        {
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3292); }
            return nativeDocument.updateAndFlattenFormField(sessionId, Index);
        }

        /// <summary>
        ///  Обновляет поток внешнего вида поля формы по индексу
        /// </summary>
        /// <param name="Index"> Индекс поля формы </param>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int UpdateAppearanceStream(int Index)
        {
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3296); }
            return nativeDocument.updateAppearanceStream(sessionId, Index);
        }

        /// <summary>
        /// Включает-выключает кернинг шрифтов 
        /// </summary>
        /// <param name="Kern"> Выбор</param>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int UseKerning(int Kern)
        {
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3300); }
            return nativeDocument.useKerning(sessionId, Kern);
        }

        /// <summary>
        /// Позволяет использовать непроверенные потоки содержимого
        /// </summary>
        /// <param name="SafetyLevel"> Уровень безопасности </param>
        /// <returns> 0 если ошибка, любое не-нулевое значение при успешной операции </returns>
        public int UseUnsafeContentStreams(int SafetyLevel)
        {
            // The safety level goes straight to the native side without being checked here.
            if (nativeDocument == null) { return ResourceReader.ReadInt32(3304); }
            return nativeDocument.useUnsafeContentStreams(sessionId, SafetyLevel);
        }
    }
}
