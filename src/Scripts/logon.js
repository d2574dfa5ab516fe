// The browser side of CeroAttribute ("cero", "rating") and NoIsAttribute ("nois", "inputstring"), with the rules of their IsValid.
(function ($) {
    var minimumAges = { Z: 18, D: 17, C: 15, B: 12, A: -Infinity };

    $.validator.addMethod("cero", function (value, element, rating) {
        return this.optional(element) || (minimumAges.hasOwnProperty(rating) && Number(value) >= minimumAges[rating]);
    });
    $.validator.addMethod("nois", function (value, element, inputString) {
        return this.optional(element) || value.indexOf(inputString) < 0;
    });
    $.validator.unobtrusive.adapters.addSingleVal("cero", "rating");
    $.validator.unobtrusive.adapters.addSingleVal("nois", "inputstring");
}(jQuery));
