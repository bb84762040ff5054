// A tobacco type or flavor box goes from off to "+X" (include) to "-X" (exclude) and back to off.
$(".tobaccoTypes input, .flavorTypes input").click(function () {
    const value = $(this).val();
    if (value === this.id) {
        $(this).val("+" + this.id).prop("checked", true).css("accent-color", "green");
    } else if (value[0] === "+") {
        $(this).val("-" + this.id).prop("checked", true).css("accent-color", "red");
    } else {
        $(this).val(this.id).prop("checked", false).css("accent-color", "");
    }
});

$("button.CleartobaccoTypes, button.ClearflavorTypes").click(function (e) {
    e.preventDefault();
    $(this).next("div").find("input").each(function () {
        $(this).val(this.id).prop("checked", false).css("accent-color", "");
    });
});
