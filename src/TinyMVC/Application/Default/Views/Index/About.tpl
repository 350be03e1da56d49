<!DOCTYPE html>
<html>
<head><title>About</title></head>
<body>
<p><a href="/">Home</a> | <a href="/training.html">Training</a> | <a href="/prices.html">Prices</a> | <a href="/about.html">About</a> | <a href="/contactus.html">Contact us</a></p>
<h1>About</h1>
<p>Who we are.</p>
</body>
</html>
